/*
 * Extends ItemShopViewBase for an ItemPetSmallViewModel made by an ItemPetSmallController from the
 * game container. It adds an Owner flag to the inherited initialization and a method that runs the
 * model's Select command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class ItemPetSmallViewBase : ItemShopViewBase
{	
			protected ItemPetSmallViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(ItemPetSmallViewModel); }
		}
		
		public ItemPetSmallViewModel ItemPetSmall
		{
			get { return (ItemPetSmallViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Owner = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<ItemPetSmallController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			// The parent's initialization runs first and Owner is set afterwards, so this class
			// writes its own field last.
			base.InitializeViewModel(viewModel);
			ItemPetSmallViewModel model = (ItemPetSmallViewModel)viewModel;
			model.Owner = _Owner;
		}
		
				public virtual void ExecuteSelect()
		{
			// The model is read through the ItemPetSmall accessor at call time, so a model of
			// another type fails the cast here.
			ExecuteCommand(ItemPetSmall.Select);
		}


}
