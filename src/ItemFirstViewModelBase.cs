/*
 * View model base with an int Id field and a bool Active field, plus a Click command field whose
 * sender type is ItemFirstViewModel.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class ItemFirstViewModelBase : ViewModel {
	
	public P<int> _IdProperty;
	
	public P<bool> _ActiveProperty;
	
	

		protected CommandWithSender<ItemFirstViewModel> _Click;

		public ItemFirstViewModelBase(ItemFirstControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public ItemFirstViewModelBase() : base() {}

		public override void Bind() {
		
			// Base binding runs first, and only then are Id and Active created, so reading them
			// before Bind gives null.
			base.Bind();
			
			_IdProperty = new P<int>(this, "Id");
			
			_ActiveProperty = new P<bool>(this, "Active");
			
		}
}
