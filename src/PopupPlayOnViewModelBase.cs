/*
 * Popup-derived view model base with three command fields, Restart, Revive and Open, and no data
 * fields, so its Bind only forwards to the base.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class PopupPlayOnViewModelBase : PopupViewModel {
	
	

		protected CommandWithSender<PopupPlayOnViewModel> _Restart;
		protected CommandWithSender<PopupPlayOnViewModel> _Revive;
		protected CommandWithSender<PopupPlayOnViewModel> _Open;

		public PopupPlayOnViewModelBase(PopupPlayOnControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public PopupPlayOnViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
		}
}
