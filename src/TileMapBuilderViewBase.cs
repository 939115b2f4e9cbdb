/*
 * Backs a view with a TileMapBuilderViewModel created by a TileMapBuilderController from the game
 * container. Initialization copies the map id, an index, a building flag and a speed value into
 * the model, and ExecuteBuild runs the model's Build command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class TileMapBuilderViewBase : ViewBase
{	
			protected TileMapBuilderViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(TileMapBuilderViewModel); }
		}
		
		public TileMapBuilderViewModel TileMapBuilder
		{
			get { return (TileMapBuilderViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _MapId = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Index = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _IsBuilding = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Speed = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<TileMapBuilderController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			TileMapBuilderViewModel model = (TileMapBuilderViewModel)viewModel;
			model.MapId = _MapId;
			model.Index = _Index;
			model.IsBuilding = _IsBuilding;
			// All four values are copied unchanged; the defaults are 0, 0, false and 0.
			model.Speed = _Speed;
		}
		
				public virtual void ExecuteBuild()
		{
			// The TileMapBuilder accessor is read when this is called, so the command goes to the
			// model attached at that moment.
			ExecuteCommand(TileMapBuilder.Build);
		}


}
