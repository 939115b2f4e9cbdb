/*
 * Specializes PopupViewBase for a PopupPlayOnViewModel supplied by a PopupPlayOnController from
 * the game container. It adds no fields and offers methods for the model's Restart, Revive and
 * Open commands. NormalRunViewBase can attach this view's model as its PopupPlayOn link.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupPlayOnViewBase : PopupViewBase
{	
			protected PopupPlayOnViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupPlayOnViewModel); }
		}
		
		public PopupPlayOnViewModel PopupPlayOn
		{
			get { return (PopupPlayOnViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupPlayOnController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		}
		
				public virtual void ExecuteRestart()
		{
			ExecuteCommand(PopupPlayOn.Restart);
		}
		public virtual void ExecuteRevive()
		{
			ExecuteCommand(PopupPlayOn.Revive);
		}
		public virtual void ExecuteOpen()
		{
			ExecuteCommand(PopupPlayOn.Open);
		}


}
