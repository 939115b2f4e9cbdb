/*
 * Pairs a view with a RoleObjectViewModel obtained through a RoleObjectController from the game
 * container.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class RoleObjectViewBase : ViewBase
{	
			protected RoleObjectViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(RoleObjectViewModel); }
		}
		
		public RoleObjectViewModel RoleObject
		{
			get { return (RoleObjectViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		

		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<RoleObjectController>());
		}

		/// <summary>
		/// This is empty and does not call the base, so this class copies nothing into the model it
		/// is given.
		/// </summary>
		protected override void InitializeViewModel(ViewModel viewModel)
		{
		}


}
