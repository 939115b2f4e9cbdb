/*
 * User info view that registers itself as the static Instance in Start and then runs the LoadInfo
 * command at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserInfoView : UserInfoViewViewBase
{
    public static UserInfoView Instance;
    public Text _TextCountDown;
	#region implemented abstract members of UserInfoViewViewBase
	public override void HeroIdChanged (int value)
	{
		base.HeroIdChanged (value);
	}
	#endregion

    public override void Start()
    {
        base.Start();
        Instance = this;
        ExecuteLoadInfo();
    }
}
