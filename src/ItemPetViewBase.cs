/*
 * Specializes ItemShopViewBase for an ItemPetViewModel that an ItemPetController from the game
 * container supplies. It adds a Selected flag on top of the parent's initialization and a method
 * that triggers the model's ToggleSelect command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class ItemPetViewBase : ItemShopViewBase
{	
			protected ItemPetViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(ItemPetViewModel); }
		}
		
		public ItemPetViewModel ItemPet
		{
			get { return (ItemPetViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Selected = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<ItemPetController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			// The parent's initialization comes first; Selected is then copied, and it is false
			// unless set on the view.
			base.InitializeViewModel(viewModel);
			ItemPetViewModel model = (ItemPetViewModel)viewModel;
			model.Selected = _Selected;
		}
		
				public virtual void ExecuteToggleSelect()
		{
			ExecuteCommand(ItemPet.ToggleSelect);
		}


}
