/*
 * Links a view to an AvatarViewModel created through an AvatarController resolved from the game
 * container. Initialization seeds the model's ChacacterId from the hidden serialized field, and
 * callers can fire the model's Load command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class AvatarViewBase : ViewBase
{	
			protected AvatarViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(AvatarViewModel); }
		}
		
		public AvatarViewModel Avatar
		{
			get { return (AvatarViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _ChacacterId = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<AvatarController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			AvatarViewModel model = (AvatarViewModel)viewModel;
			model.ChacacterId = _ChacacterId;
		}
		
				public virtual void ExecuteLoad()
		{
			// This goes through the Avatar accessor, so a model must already be attached: a null
			// model makes reading Load throw, and a model of another type fails the cast.
			ExecuteCommand(Avatar.Load);
		}


}
