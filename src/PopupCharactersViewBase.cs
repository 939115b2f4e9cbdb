/*
 * Specializes PopupViewBase for a PopupCharactersViewModel obtained from a
 * PopupCharactersController in the game container. It adds no fields of its own and exposes the
 * model's Load command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class PopupCharactersViewBase : PopupViewBase
{	
			protected PopupCharactersViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(PopupCharactersViewModel); }
		}
		
		public PopupCharactersViewModel PopupCharacters
		{
			get { return (PopupCharactersViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<PopupCharactersController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			// Only the parent's initialization runs, since this class has no fields to copy.
			base.InitializeViewModel(viewModel);
		}
		
				public virtual void ExecuteLoad()
		{
			ExecuteCommand(PopupCharacters.Load);
		}


}
