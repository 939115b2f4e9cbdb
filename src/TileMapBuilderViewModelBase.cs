/*
 * View model base with three int fields, MapId, Index and Speed, a bool IsBuilding field, and a
 * Build command field.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class TileMapBuilderViewModelBase : ViewModel {
	
	public P<int> _MapIdProperty;
	
	public P<int> _IndexProperty;
	
	public P<bool> _IsBuildingProperty;
	
	public P<int> _SpeedProperty;
	
	

		protected CommandWithSender<TileMapBuilderViewModel> _Build;

		public TileMapBuilderViewModelBase(TileMapBuilderControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public TileMapBuilderViewModelBase() : base() {}

		public override void Bind() {
		
			// Base binding must finish first; the four fields are then created in declaration
			// order and stay null until this runs.
			base.Bind();
			
			_MapIdProperty = new P<int>(this, "MapId");
			
			_IndexProperty = new P<int>(this, "Index");
			
			_IsBuildingProperty = new P<bool>(this, "IsBuilding");
			
			_SpeedProperty = new P<int>(this, "Speed");
			
		}
}
