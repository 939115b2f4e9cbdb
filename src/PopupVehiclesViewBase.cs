/*
 * Gives a popup view a PopupVehiclesViewModel requested through a PopupVehiclesController from the
 * game container. It declares no fields or commands of its own, so initialization consists only of
 * the parent's.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupVehiclesViewBase : PopupViewBase
{	
			protected PopupVehiclesViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupVehiclesViewModel); }
		}
		
		public PopupVehiclesViewModel PopupVehicles
		{
			get { return (PopupVehiclesViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupVehiclesController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		}


}
