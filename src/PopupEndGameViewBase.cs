/*
 * Backs a popup view with a PopupEndGameViewModel from a PopupEndGameController resolved through
 * the game container. After the parent's setup, initialization links the models of the score
 * label, avatar and pet avatar views and copies the StateEnd value. The Share command can then be
 * run through ExecuteShare.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupEndGameViewBase : PopupViewBase
{	
			protected PopupEndGameViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupEndGameViewModel); }
		}
		
		public PopupEndGameViewModel PopupEndGame
		{
			get { return (PopupEndGameViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _CurScore = null;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public StateEnd _State = default(StateEnd);
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _Avatar = null;
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _AvatarPet = null;
		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupEndGameController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
			PopupEndGameViewModel model = (PopupEndGameViewModel)viewModel;
			// Each linked view contributes its model only if the model has the expected type: a
			// LabelNumberViewModel for the label view, and an AvatarViewModel and an
			// AvatarPetViewModel for the two avatar views. Otherwise the link is null.
			model.CurScore = _CurScore == null ? null : _CurScore.ViewModelObject as LabelNumberViewModel;
			model.State = _State;
			model.Avatar = _Avatar == null ? null : _Avatar.ViewModelObject as AvatarViewModel;
			model.AvatarPet = _AvatarPet == null ? null : _AvatarPet.ViewModelObject as AvatarPetViewModel;
		}
		
				public virtual void ExecuteShare()
		{
			ExecuteCommand(PopupEndGame.Share);
		}


}
