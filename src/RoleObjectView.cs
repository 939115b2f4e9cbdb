using UnityEngine;
using UniRx;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Role objects on the map. The trigger binding with CharacterAvatarView currently reacts with an
/// empty handler.
/// </summary>
public class RoleObjectView : RoleObjectViewViewBase
{

	#region implemented abstract members of RoleObjectViewViewBase

	public override void Bind ()
	{
        base.Bind();
		// Sample of binding to Collider2D trigger events with ExtendedCollisionBinding:
		this.BindViewTrigger2DWith<CharacterAvatarView> (CollisionEventType.Enter, character => {
            
		});
	}

	#endregion
}
