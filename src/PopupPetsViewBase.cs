/*
 * Binds a popup view to a PopupPetsViewModel created by a PopupPetsController from the game
 * container. Initialization runs the parent's setup and then seeds ShowAllPet, NumPet and CurPet.
 * Three methods forward the model's Load, ToggleCurPet and RedeemPet commands.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupPetsViewBase : PopupViewBase
{	
			protected PopupPetsViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupPetsViewModel); }
		}
		
		public PopupPetsViewModel PopupPets
		{
			get { return (PopupPetsViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _ShowAllPet = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _NumPet = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _CurPet = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupPetsController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			base.InitializeViewModel(viewModel);
			PopupPetsViewModel model = (PopupPetsViewModel)viewModel;
			model.ShowAllPet = _ShowAllPet;
			model.NumPet = _NumPet;
			// The values are copied unchanged; with the defaults, NumPet and CurPet are both 0 and
			// ShowAllPet is false.
			model.CurPet = _CurPet;
		}
		
				public virtual void ExecuteLoad()
		{
			ExecuteCommand(PopupPets.Load);
		}
		public virtual void ExecuteToggleCurPet()
		{
			// Like the other command methods, this reads PopupPets at call time and passes its
			// ToggleCurPet command to ExecuteCommand.
			ExecuteCommand(PopupPets.ToggleCurPet);
		}
		public virtual void ExecuteRedeemPet()
		{
			ExecuteCommand(PopupPets.RedeemPet);
		}


}
