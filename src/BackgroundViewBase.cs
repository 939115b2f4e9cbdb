/*
 * Backs a view with a BackgroundViewModel obtained from a BackgroundController out of the game
 * container. When the model is initialized, the serialized Distance and NumX values are pushed
 * into it.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class BackgroundViewBase : ViewBase
{	
			protected BackgroundViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(BackgroundViewModel); }
		}
		
		public BackgroundViewModel Background
		{
			get { return (BackgroundViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public float _Distance = 0.0f;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _NumX = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<BackgroundController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			BackgroundViewModel model = (BackgroundViewModel)viewModel;
			// Both fields are copied unchanged into the new model; if they are left untouched on
			// the view, Distance is 0.0 and NumX is 0.
			model.Distance = _Distance;
			model.NumX = _NumX;
		}


}
