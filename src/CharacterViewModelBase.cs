using UniRx;
using UnityEngine;

/// <summary>
/// The runner: its intentions, jump counters, physics values and power-ups, the two state
/// machines they drive, and the virtual inputs that feed JumpIntention.
/// </summary>
[DiagramInfo("AnimeRun2")]
public class CharacterViewModelBase : ViewModel {
    public P<MovementIntention> _MovementIntentionProperty;
    public P<bool> _JumpLockedProperty;
    public P<int> _JumpPerformedProperty;
    /// <summary>
    /// The most jumps allowed before landing.
    /// </summary>
    public P<int> _JumpPosibleProperty;
    public P<Vector3> _SpeedProperty;
    public P<float> _GravityScaleProperty;
    public P<bool> _SuperJumpProperty;
    public P<MagnetViewModel> _MagnetProperty;
    public P<bool> _SheildProperty;
    public P<bool> _FlyingProperty;
    public P<bool> _HugeProperty;
    /// <summary>
    /// Pos, JumpIntention and IsNotOnTheGround are computed by the view every frame.
    /// </summary>
    public P<Vector3> _PosProperty;
    public P<JumpIntention> _JumpIntentionProperty;
    public P<bool> _IsNotOnTheGroundProperty;
    public CharacterJumpStateMachine _JumpStateProperty;
    public CharacterMovementStateMachine _MovementStateProperty;
    public ModelCollection<VirtualInputViewModel> _VirtualInputsProperty;
    protected CommandWithSender<CharacterViewModel> _Impulse;

    public CharacterViewModelBase(CharacterControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public CharacterViewModelBase() : base() {
    }

    public override void Bind() {
        base.Bind();
        this._MovementIntentionProperty = new P<MovementIntention>(this, "MovementIntention");
        this._JumpLockedProperty = new P<bool>(this, "JumpLocked");
        this._JumpPerformedProperty = new P<int>(this, "JumpPerformed");
        this._JumpPosibleProperty = new P<int>(this, "JumpPosible");
        this._SpeedProperty = new P<Vector3>(this, "Speed");
        this._GravityScaleProperty = new P<float>(this, "GravityScale");
        this._SuperJumpProperty = new P<bool>(this, "SuperJump");
        this._MagnetProperty = new P<MagnetViewModel>(this, "Magnet");
        this._SheildProperty = new P<bool>(this, "Sheild");
        this._FlyingProperty = new P<bool>(this, "Flying");
        this._HugeProperty = new P<bool>(this, "Huge");
        this._PosProperty = new P<Vector3>(this, "Pos");
        this._JumpIntentionProperty = new P<JumpIntention>(this, "JumpIntention");
        this._IsNotOnTheGroundProperty = new P<bool>(this, "IsNotOnTheGround");
        // The state machines must exist before the subscriptions below, which fire their triggers.
        this._JumpStateProperty = new CharacterJumpStateMachine(this, "JumpState");
        this._MovementStateProperty = new CharacterMovementStateMachine(this, "MovementState");
        this._VirtualInputsProperty = new ModelCollection<VirtualInputViewModel>(this, "VirtualInputs");
        this._VirtualInputsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.VirtualInputsCollectionChanged);
        // MovementIntention Right, Left and Stop fire GoRight, GoLeft and Stop.
        this._MovementIntentionProperty.Subscribe(value => {
            if (value == MovementIntention.Right) this._MovementStateProperty.GoRight.OnNext(Unit.Default);
            if (value == MovementIntention.Left) this._MovementStateProperty.GoLeft.OnNext(Unit.Default);
            if (value == MovementIntention.Stop) this._MovementStateProperty.Stop.OnNext(Unit.Default);
        });
        // JumpIntention Jump, Slide and StandUp fire JumpExpected, SlideExpected and Standup, each
        // once per change. A jump is refused while JumpLocked or once JumpPerformed has reached
        // JumpPosible; landing (OnNoJump in the view) puts JumpPerformed back to 0.
        this._JumpIntentionProperty.Subscribe(value => {
            if (value == this._JumpIntentionProperty.LastValue) return;
            if (value == JumpIntention.Jump && !this._JumpLockedProperty.Value && this._JumpPerformedProperty.Value < this._JumpPosibleProperty.Value)
                this._JumpStateProperty.JumpExpected.OnNext(Unit.Default);
            if (value == JumpIntention.Slide) this._JumpStateProperty.SlideExpected.OnNext(Unit.Default);
            if (value == JumpIntention.StandUp) this._JumpStateProperty.Standup.OnNext(Unit.Default);
            this.JumpStateFollowGround();
        });
        // IsNotOnTheGround true fires LeftGround and false fires Landed.
        this._IsNotOnTheGroundProperty.Subscribe(value => this.JumpStateFollowGround());
    }

    /// <summary>
    /// Fires LeftGround or Landed when the jump state disagrees with IsNotOnTheGround. It also runs
    /// after each jump intention, because a jump made in the air enters DoJump while the ground flag
    /// stays true and must go on to InTheAir for the next jump.
    /// </summary>
    protected virtual void JumpStateFollowGround() {
        var state = this._JumpStateProperty.Value;
        if (this._IsNotOnTheGroundProperty.Value) {
            if (state is NoJump || state is DoJump) this._JumpStateProperty.LeftGround.OnNext(Unit.Default);
        } else if (state is InTheAir) {
            this._JumpStateProperty.Landed.OnNext(Unit.Default);
        }
    }

    /// <summary>
    /// This hook is empty. Override it to react when virtual inputs are added or removed.
    /// </summary>
    protected virtual void VirtualInputsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }
}
