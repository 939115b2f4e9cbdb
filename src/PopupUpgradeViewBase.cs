/*
 * Extends PopupViewBase for a PopupUpgradeViewModel made by a PopupUpgradeController from the game
 * container. After the parent's setup it links the model of an avatar view, and ExecuteUpgrade
 * runs the model's Upgrade command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupUpgradeViewBase : PopupViewBase
{	
			protected PopupUpgradeViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupUpgradeViewModel); }
		}
		
		public PopupUpgradeViewModel PopupUpgrade
		{
			get { return (PopupUpgradeViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _Avatar = null;
		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupUpgradeController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
			PopupUpgradeViewModel model = (PopupUpgradeViewModel)viewModel;
			// The avatar view's model is attached only when it is an AvatarViewModel; a missing
			// view or a different model type leaves Avatar null.
			model.Avatar = _Avatar == null ? null : _Avatar.ViewModelObject as AvatarViewModel;
		}
		
				public virtual void ExecuteUpgrade()
		{
			ExecuteCommand(PopupUpgrade.Upgrade);
		}


}
