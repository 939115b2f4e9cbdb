/*
 * Binds a scene view to an AvatarPetViewModel. CreateModel asks the container for an
 * AvatarPetController and requests a model through it, and InitializeViewModel then seeds that
 * model's PetId from the serialized _PetId field.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class AvatarPetViewBase : ViewBase
{	
			protected AvatarPetViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(AvatarPetViewModel); }
		}
		
		public AvatarPetViewModel AvatarPet
		{
			// A null ViewModelObject casts to null, while a model of any other type throws an
			// InvalidCastException here.
			get { return (AvatarPetViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _PetId = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<AvatarPetController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			AvatarPetViewModel model = (AvatarPetViewModel)viewModel;
			// The inspector value is copied into the model; if the field is left at its default,
			// PetId starts at 0.
			model.PetId = _PetId;
		}


}
