/*
 * View model base with two P fields, a float Distance and an int NumX, both created in Bind after
 * the base class binds.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class BackgroundViewModelBase : ViewModel {
	
	public P<float> _DistanceProperty;
	
	public P<int> _NumXProperty;
	
	

		public BackgroundViewModelBase(BackgroundControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public BackgroundViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
			// Each field gets this instance and its own name string, and stays null until Bind
			// runs.
			_DistanceProperty = new P<float>(this, "Distance");
			
			_NumXProperty = new P<int>(this, "NumX");
			
		}
}
