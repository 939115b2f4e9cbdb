/*
 * View model base with three P fields, an int Id and two bools, IsUsing and Active, all created
 * inside Bind.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class ItemInGameViewModelBase : ViewModel {
	
	public P<int> _IdProperty;
	
	public P<bool> _IsUsingProperty;
	
	public P<bool> _ActiveProperty;
	
	

		public ItemInGameViewModelBase(ItemInGameControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public ItemInGameViewModelBase() : base() {}

		public override void Bind() {
		
			// Base binding comes first, and the three fields are assigned only after it, so
			// reading them before Bind gives null.
			base.Bind();
			
			_IdProperty = new P<int>(this, "Id");
			
			_IsUsingProperty = new P<bool>(this, "IsUsing");
			
			_ActiveProperty = new P<bool>(this, "Active");
			
		}
}
