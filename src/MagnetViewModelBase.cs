/*
 * View model base with a single bool IsMagnet field, which Bind creates right after calling the
 * base Bind.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class MagnetViewModelBase : ViewModel {
	
	public P<bool> _IsMagnetProperty;
	
	

		public MagnetViewModelBase(MagnetControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public MagnetViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
			_IsMagnetProperty = new P<bool>(this, "IsMagnet");
			
		}
}
