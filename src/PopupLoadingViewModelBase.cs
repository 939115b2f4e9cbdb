/*
 * Popup-derived view model base with no data fields of its own; it declares only an Open command
 * field, and Bind does nothing beyond the base Bind.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class PopupLoadingViewModelBase : PopupViewModel {
	
	

		protected CommandWithSender<PopupLoadingViewModel> _Open;

		public PopupLoadingViewModelBase(PopupLoadingControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public PopupLoadingViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
		}
}
