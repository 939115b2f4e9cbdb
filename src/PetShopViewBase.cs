/*
 * Extends ShopViewBase for a PetShopViewModel supplied by a PetShopController from the game
 * container, and layers a Number value on top of the parent's model setup.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PetShopViewBase : ShopViewBase
{	
			protected PetShopViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PetShopViewModel); }
		}
		
		public PetShopViewModel PetShop
		{
			get { return (PetShopViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Number = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PetShopController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			// The parent's fields are applied before Number, which is 0 unless it is set on the
			// view.
			base.InitializeViewModel(viewModel);
			PetShopViewModel model = (PetShopViewModel)viewModel;
			model.Number = _Number;
		}


}
