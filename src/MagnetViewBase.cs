/*
 * Ties a view to a MagnetViewModel created through a MagnetController resolved from the game
 * container, and seeds its IsMagnet flag from a hidden serialized field.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class MagnetViewBase : ViewBase
{	
			protected MagnetViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(MagnetViewModel); }
		}
		
		public MagnetViewModel Magnet
		{
			// This casts the stored model: a null ViewModelObject yields null, while a model of
			// another type throws an InvalidCastException.
			get { return (MagnetViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _IsMagnet = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<MagnetController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			MagnetViewModel model = (MagnetViewModel)viewModel;
			// The flag is false unless it is set on the view.
			model.IsMagnet = _IsMagnet;
		}


}
