/*
 * View model base with no fields of its own; both constructors and Bind only forward to ViewModel.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class RoleObjectViewModelBase : ViewModel {
	
	

		public RoleObjectViewModelBase(RoleObjectControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public RoleObjectViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
		}
}
