/*
 * Connects a popup view to a PopupLoadingViewModel from a PopupLoadingController in the game
 * container. It has no extra fields beyond the parent's initialization and one method that runs
 * the model's Open command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupLoadingViewBase : PopupViewBase
{	
			protected PopupLoadingViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupLoadingViewModel); }
		}
		
		public PopupLoadingViewModel PopupLoading
		{
			get { return (PopupLoadingViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupLoadingController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		}
		
				public virtual void ExecuteOpen()
		{
			// NormalRunViewBase can link this view's model as its PopupLoading, so both views may
			// end up driving the same model.
			ExecuteCommand(PopupLoading.Open);
		}


}
