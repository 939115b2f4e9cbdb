/*
 * Extends PopupViewBase for a PopupPetInfoViewModel that a PopupPetInfoController from the game
 * container supplies. After the parent's setup it copies an Id, a Title and an Owner flag into the
 * model, and it offers the model's Select command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupPetInfoViewBase : PopupViewBase
{	
			protected PopupPetInfoViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupPetInfoViewModel); }
		}
		
		public PopupPetInfoViewModel PopupPetInfo
		{
			get { return (PopupPetInfoViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Id = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public string _Title;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Owner = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupPetInfoController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
			PopupPetInfoViewModel model = (PopupPetInfoViewModel)viewModel;
			model.Id = _Id;
			// The parent's initialization runs before these three copies, so these values are
			// written last.
			model.Title = _Title;
			model.Owner = _Owner;
		}
		
				public virtual void ExecuteSelect()
		{
			ExecuteCommand(PopupPetInfo.Select);
		}


}
