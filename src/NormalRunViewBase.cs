/*
 * Drives the NormalRunViewModel: CreateModel requests the model through a NormalRunController from
 * the game container, and InitializeViewModel copies counters, speed values and the map id into
 * it. Four fields hold other views, and only each view's current model is attached. Those views
 * must therefore have their models before this one initializes, or the link is set to null. Each
 * Execute method forwards one command of the model, such as GenMap, Pause, Revive or End, through
 * ExecuteCommand.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class NormalRunViewBase : ViewBase
{
		public override string DefaultIdentifier
	{
		// This is a fixed identifier, the same for every instance whose class does not override it
		// again.
		get { return "NormalRun"; }
	}
	

			protected NormalRunViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(NormalRunViewModel); }
		}
		
		public NormalRunViewModel NormalRun
		{
			get { return (NormalRunViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _Character = null;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Bonus = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _Distance = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _MapId = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _NumPart = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public Vector3 _Speed = Vector3.zero;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _SpeedBuild = 0;
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _PopupLoading = null;
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _PopupPlayOn = null;
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _ItemFirst = null;
		#endregion
			
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<NormalRunController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			NormalRunViewModel model = (NormalRunViewModel)viewModel;
			// If _Character holds a view whose model is not a CharacterViewModel, the as-cast
			// leaves Character null instead of throwing.
			model.Character = _Character == null ? null : _Character.ViewModelObject as CharacterViewModel;
			model.Bonus = _Bonus;
			model.Distance = _Distance;
			model.MapId = _MapId;
			model.NumPart = _NumPart;
			model.Speed = _Speed;
			model.SpeedBuild = _SpeedBuild;
			// Each view link follows the same rule: a missing view and a model of another type
			// both give a null reference on the model.
			model.PopupLoading = _PopupLoading == null ? null : _PopupLoading.ViewModelObject as PopupLoadingViewModel;
			model.PopupPlayOn = _PopupPlayOn == null ? null : _PopupPlayOn.ViewModelObject as PopupPlayOnViewModel;
			model.ItemFirst = _ItemFirst == null ? null : _ItemFirst.ViewModelObject as ItemFirstViewModel;
		}
		
				public virtual void ExecuteMenu()
		{
			// Each of these methods reads NormalRun afresh, so it acts on whatever model the view
			// holds at call time.
			ExecuteCommand(NormalRun.Menu);
		}
		public virtual void ExecuteGenMap()
		{
			ExecuteCommand(NormalRun.GenMap);
		}
		public virtual void ExecuteReplay()
		{
			ExecuteCommand(NormalRun.Replay);
		}
		public virtual void ExecuteInit()
		{
			ExecuteCommand(NormalRun.Init);
		}
		public virtual void ExecutePause()
		{
			ExecuteCommand(NormalRun.Pause);
		}
		public virtual void ExecuteEnd()
		{
			ExecuteCommand(NormalRun.End);
		}
		public virtual void ExecuteContinue()
		{
			ExecuteCommand(NormalRun.Continue);
		}
		public virtual void ExecuteStartOver()
		{
			ExecuteCommand(NormalRun.StartOver);
		}
		public virtual void ExecuteRevive()
		{
			ExecuteCommand(NormalRun.Revive);
		}


}
