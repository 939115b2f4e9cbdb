/*
 * Connects a view to an ItemFirstViewModel built through an ItemFirstController taken from the
 * game container. Its Id and Active values are seeded from hidden serialized fields, and one
 * method runs the model's Click command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class ItemFirstViewBase : ViewBase
{	
			protected ItemFirstViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(ItemFirstViewModel); }
		}
		
		public ItemFirstViewModel ItemFirst
		{
			get { return (ItemFirstViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Id = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Active = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<ItemFirstController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			ItemFirstViewModel model = (ItemFirstViewModel)viewModel;
			model.Id = _Id;
			// With the defaults, the model starts with Id 0 and Active false.
			model.Active = _Active;
		}
		
				public virtual void ExecuteClick()
		{
			// This forwards the model's Click command through ExecuteCommand; if ViewModelObject
			// is null, the accessor returns null and reading Click throws.
			ExecuteCommand(ItemFirst.Click);
		}


}
