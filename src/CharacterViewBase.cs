/*
 * Wires a view to a CharacterViewModel that a CharacterController, resolved from the game
 * container, produces. The hidden serialized fields hold starting values for movement, jump
 * counters, speed, gravity and power-up flags, and InitializeViewModel copies each of them into
 * the model in one pass. The Magnet field points at another view, and only that view's model is
 * handed over. ExecuteImpulse forwards the model's Impulse command.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using GooglePlayGames.OurUtils;
using Prime31;

[DiagramInfo("AnimeRun2")]
public abstract class CharacterViewBase : ViewBase
{	
			protected CharacterViewBase()
		{
		}

		public override System.Type ViewModelType
		{
			get { return typeof(CharacterViewModel); }
		}
		
		public CharacterViewModel Character
		{
			get { return (CharacterViewModel)ViewModelObject; }
			set { ViewModelObject = value; }
		}
		
		#region View Model Properties

		[UFGroup("View Model Properties")]
        [HideInInspector]
        public MovementIntention _MovementIntention = default(MovementIntention);
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _JumpLocked = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _JumpPerformed = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public int _JumpPosible = 0;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public Vector3 _Speed = Vector3.zero;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public float _GravityScale = 0f;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _SuperJump = false;
		[UFGroup("View Model Properties")]
		[HideInInspector]
		public ViewBase _Magnet = null;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Sheild = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Flying = false;
		[UFGroup("View Model Properties")]
        [HideInInspector]
        public bool _Huge = false;

		#endregion
		
		public override ViewModel CreateModel()
		{
			return RequestViewModel(GameManager.Container.Resolve<CharacterController>());
		}

		protected override void InitializeViewModel(ViewModel viewModel)
		{
			CharacterViewModel model = (CharacterViewModel)viewModel;
			model.MovementIntention = _MovementIntention;
			model.JumpLocked = _JumpLocked;
			model.JumpPerformed = _JumpPerformed;
			model.JumpPosible = _JumpPosible;
			model.Speed = _Speed;
			model.GravityScale = _GravityScale;
			model.SuperJump = _SuperJump;
			// A missing view gives a null Magnet. A view whose model is not a MagnetViewModel also
			// gives null, because the as-cast yields null instead of throwing.
			model.Magnet = _Magnet == null ? null : _Magnet.ViewModelObject as MagnetViewModel;
			model.Sheild = _Sheild;
			model.Flying = _Flying;
			model.Huge = _Huge;
		}
		
				public virtual void ExecuteImpulse()
		{
			// The Character accessor is read at call time, so the command goes to whichever model
			// the view holds at that moment.
			ExecuteCommand(Character.Impulse);
		}


}
