/*
 * Pairs a view with an ItemInGameViewModel produced by an ItemInGameController from the game
 * container, and copies the serialized Id, IsUsing and Active values into it during
 * initialization. No command methods are exposed; other code reaches the model through the typed
 * ItemInGame accessor.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class ItemInGameViewBase : ViewBase
{	
			protected ItemInGameViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(ItemInGameViewModel); }
		}
		
		public ItemInGameViewModel ItemInGame
		{
			get { return (ItemInGameViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Id = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _IsUsing = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Active = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<ItemInGameController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			ItemInGameViewModel model = (ItemInGameViewModel)viewModel;
			// The defaults are Id 0 with IsUsing and Active both false, so an untouched view
			// starts its model with both flags off.
			model.Id = _Id;
			model.IsUsing = _IsUsing;
			model.Active = _Active;
		}


}
