/*
 * Connects a view to a VirtualInputViewModel supplied by a VirtualInputController from the game
 * container. It seeds the model's State and TimeRelease from hidden serialized fields and exposes
 * the model's Up and Down commands as two methods.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class VirtualInputViewBase : ViewBase
{	
			protected VirtualInputViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(VirtualInputViewModel); }
		}
		
		public VirtualInputViewModel VirtualInput
		{
			get { return (VirtualInputViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

        [UFGroup("View Model Properties")]
        [HideInInspector]
        public VirtualInputState _State = default(VirtualInputState);
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _TimeRelease = 0;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<VirtualInputController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			VirtualInputViewModel model = (VirtualInputViewModel)viewModel;
			model.State = _State;
			// TimeRelease is copied as an int and is 0 by default; State takes whatever value the
			// view holds, which is the type's default unless set.
			model.TimeRelease = _TimeRelease;
		}
		
				public virtual void ExecuteUp()
		{
			// Each method reads VirtualInput at call time, so if the setter has swapped the model,
			// the command goes to the current one.
			ExecuteCommand(VirtualInput.Up);
		}
		public virtual void ExecuteDown()
		{
			ExecuteCommand(VirtualInput.Down);
		}


}
