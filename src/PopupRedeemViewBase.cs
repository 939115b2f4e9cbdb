/*
 * Connects a popup view to a PopupRedeemViewModel from a PopupRedeemController in the game
 * container. It keeps only the parent's initialization and adds a method that runs the model's
 * Draw command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupRedeemViewBase : PopupViewBase
{	
			protected PopupRedeemViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupRedeemViewModel); }
		}
		
		public PopupRedeemViewModel PopupRedeem
		{
			get { return (PopupRedeemViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupRedeemController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
		}
		
				public virtual void ExecuteDraw()
		{
			// This passes the Draw command to ExecuteCommand; on a view with no model, PopupRedeem
			// is null and reading Draw throws.
			ExecuteCommand(PopupRedeem.Draw);
		}


}
