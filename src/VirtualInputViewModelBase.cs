/*
 * View model base that pairs a VirtualInputState State field and an int TimeRelease field with two
 * command fields, Up and Down.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class VirtualInputViewModelBase : ViewModel {
	
	public P<VirtualInputState> _StateProperty;
	
	public P<int> _TimeReleaseProperty;
	
	

		protected CommandWithSender<VirtualInputViewModel> _Up;
		protected CommandWithSender<VirtualInputViewModel> _Down;

		public VirtualInputViewModelBase(VirtualInputControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public VirtualInputViewModelBase() : base() {}

		public override void Bind() {
		
			// After base binding, State and TimeRelease are created with their name strings; the
			// command fields are not assigned here.
			base.Bind();
			
			_StateProperty = new P<VirtualInputState>(this, "State");
			
			_TimeReleaseProperty = new P<int>(this, "TimeRelease");
			
		}
}
