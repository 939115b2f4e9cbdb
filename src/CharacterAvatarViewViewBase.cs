/*
 * Connects the runner's view to its Character model in both directions. Bind first subscribes
 * three per-Update streams that compute Pos, IsNotOnTheGround and JumpIntention from overridable
 * Calculate methods and push them into the model. It then binds the virtual-input collection and
 * each model property to a Changed hook, each behind its own toggle field. JumpStateChanged and
 * MovementStateChanged turn a state object into the On hook named after its type. The base hooks
 * do nothing and the Calculate methods return defaults, so subclasses supply the behaviour.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;
using UniRx;

/// <summary>
/// Runner view. It covers the virtual inputs collection, Huge, Flying, Sheild, GravityScale and
/// IsNotOnTheGround, hooks for the jump and movement states, and Pos, JumpIntention and
/// IsNotOnTheGround pushed every frame.
/// </summary>
public class CharacterAvatarViewViewBase : CharacterViewBase
{
    #region View Model Class
    /// <summary>
    /// These hold the current subscriptions of the three computed properties. Each Reset method
    /// disposes the old one before subscribing again, so repeated calls never leave two streams
    /// writing one property.
    /// </summary>
    private System.IDisposable _PosDisposable;
    private System.IDisposable _JumpIntentionDisposable;
    private System.IDisposable _IsNotOnTheGroundDisposable;
    [HideInInspector][UFGroup("VirtualInputs")]
    public bool _VirtualInputsSceneFirst;
    [HideInInspector][UFGroup("VirtualInputs")]
    public Transform _VirtualInputsContainer;
    [HideInInspector][UFToggleGroup("VirtualInputs")]
    public bool _BindVirtualInputs = true;
    [HideInInspector][UFRequireInstanceMethod("HugeChanged")][UFToggleGroup("Huge")]
    public bool _BindHuge = true;
    [HideInInspector][UFRequireInstanceMethod("FlyingChanged")][UFToggleGroup("Flying")]
    public bool _BindFlying = true;
    [HideInInspector][UFRequireInstanceMethod("SheildChanged")][UFToggleGroup("Sheild")]
    public bool _BindSheild = true;
    [HideInInspector][UFRequireInstanceMethod("GravityScaleChanged")][UFToggleGroup("GravityScale")]
    public bool _BindGravityScale = true;
    [HideInInspector][UFRequireInstanceMethod("IsNotOnTheGroundChanged")][UFToggleGroup("IsNotOnTheGround")]
    public bool _BindIsNotOnTheGround = true;
    [HideInInspector][UFRequireInstanceMethod("JumpStateChanged")][UFToggleGroup("JumpState")]
    public bool _BindJumpState = true;
    [HideInInspector][UFRequireInstanceMethod("MovementStateChanged")][UFToggleGroup("MovementState")]
    public bool _BindMovementState = true;
    public override ViewModel CreateModel()
    {
        // The model is requested through the Character controller resolved from the game
        // container.
        return RequestViewModel(GameManager.Container.Resolve<CharacterController>());
    }
#region VirtualInputs Collection
    /// <summary>
    /// Each virtual-input model gets a view instantiated from it, and the collection binding in
    /// Bind places these views.
    /// </summary>
    public virtual ViewBase CreateVirtualInputsView(VirtualInputViewModel item)
    {
        return InstantiateView(item);
    }
    public virtual void VirtualInputsAdded(ViewBase item)
    {
    }
    public virtual void VirtualInputsRemoved(ViewBase item)
    {
    }
#endregion
    public virtual void HugeChanged(bool value)
    {
    }
    public virtual void FlyingChanged(bool value)
    {
    }
    public virtual void SheildChanged(bool value)
    {
    }
    public virtual void GravityScaleChanged(float value)
    {
    }
    public virtual void IsNotOnTheGroundChanged(bool value)
    {
    }
    /// <summary>
    /// Each test is separate, so a state that is an instance of several listed types calls each
    /// matching hook, in this order.
    /// </summary>
    public virtual void JumpStateChanged(Invert.StateMachine.State value)
    {
        if (value is NoJump)
        {
            OnNoJump();
        }
        if (value is DoJump)
        {
            OnDoJump();
        }
        if (value is InTheAir)
        {
            OnInTheAir();
        }
        if (value is DoSlide)
        {
            OnDoSlide();
        }
    }
    public virtual void OnNoJump()
    {
    }
    public virtual void OnDoJump()
    {
    }
    public virtual void OnInTheAir()
    {
    }
    public virtual void OnDoSlide()
    {
    }
    /// <summary>
    /// Movement states are handled the same way, with separate type tests that call OnIdle,
    /// OnMoveLeft or OnMoveRight.
    /// </summary>
    public virtual void MovementStateChanged(Invert.StateMachine.State value)
    {
        if (value is Idle)
        {
            OnIdle();
        }
        if (value is MoveLeft)
        {
            OnMoveLeft();
        }
        if (value is MoveRight)
        {
            OnMoveRight();
        }
    }
    public virtual void OnIdle()
    {
    }
    public virtual void OnMoveLeft()
    {
    }
    public virtual void OnMoveRight()
    {
    }
    public virtual void ResetPos()
    {
        if (this._PosDisposable != null)
            this._PosDisposable.Dispose();
        // Subscribing the model's property as the observer writes every computed value straight
        // into Character.Pos.
        this._PosDisposable = GetPosObservable().Subscribe(Character._PosProperty).DisposeWith(this);
    }
    protected virtual Vector3 CalculatePos()
    {
        // The base value is the zero vector, so without an override Pos is set to (0, 0, 0) on
        // every Update.
        return default(Vector3);
    }
    protected virtual IObservable<Vector3> GetPosObservable()
    {
        return UpdateAsObservable().Select(p => CalculatePos());
    }
    public virtual void ResetJumpIntention()
    {
        if (this._JumpIntentionDisposable != null)
            this._JumpIntentionDisposable.Dispose();
        this._JumpIntentionDisposable = GetJumpIntentionObservable().Subscribe(Character._JumpIntentionProperty).DisposeWith(this);
    }
    protected virtual JumpIntention CalculateJumpIntention()
    {
        // The base returns the type's default value, which is pushed on every Update unless a
        // subclass overrides it.
        return default(JumpIntention);
    }
    protected virtual IObservable<JumpIntention> GetJumpIntentionObservable()
    {
        return UpdateAsObservable().Select(p => CalculateJumpIntention());
    }
    public virtual void ResetIsNotOnTheGround()
    {
        if (this._IsNotOnTheGroundDisposable != null)
            this._IsNotOnTheGroundDisposable.Dispose();
        this._IsNotOnTheGroundDisposable = GetIsNotOnTheGroundObservable().Subscribe(Character._IsNotOnTheGroundProperty).DisposeWith(this);
    }
    /// <summary>
    /// True when the character stands on land or a trap.
    /// </summary>
    protected virtual bool CalculateIsOnTheGround()
    {
        // With the base returning false, IsNotOnTheGround reads true on every Update until a
        // subclass overrides this.
        return default(bool);
    }
    /// <summary>
    /// IsNotOnTheGround is the negation of CalculateIsOnTheGround.
    /// </summary>
    protected virtual IObservable<bool> GetIsNotOnTheGroundObservable()
    {
        return UpdateAsObservable().Select(p => !CalculateIsOnTheGround());
    }
    public override void Bind()
    {
        base.Bind();
        // The computed properties have no toggle of their own and are pushed on every Update. The
        // ground is read before the jump intention, so a jump on the landing frame follows the landing.
        ResetPos();
        ResetIsNotOnTheGround();
        ResetJumpIntention();
        #region VirtualInputs
        if (this._BindVirtualInputs)
        {
            // Added and removed views go to the two hooks. The container and the scene-first flag
            // come from the inspector fields above.
            ViewBindings.BindToViewCollection<VirtualInputViewModel>(this, Character._VirtualInputsProperty, viewModel => this.CreateVirtualInputsView(viewModel as VirtualInputViewModel), item => VirtualInputsAdded(item), item => VirtualInputsRemoved(item), this._VirtualInputsContainer, this._VirtualInputsSceneFirst);
        }
        #endregion
        #region Huge
        if (this._BindHuge)
        {
            // Each remaining property follows this pattern: its toggle decides whether the binding
            // is made at all, and each value reaches the matching Changed hook.
            ViewBindings.BindProperty(this, Character._HugeProperty, value => HugeChanged(value), true);
        }
        #endregion
        #region Flying
        if (this._BindFlying)
        {
            ViewBindings.BindProperty(this, Character._FlyingProperty, value => FlyingChanged(value), true);
        }
        #endregion
        #region Sheild
        if (this._BindSheild)
        {
            ViewBindings.BindProperty(this, Character._SheildProperty, value => SheildChanged(value), true);
        }
        #endregion
        #region GravityScale
        if (this._BindGravityScale)
        {
            ViewBindings.BindProperty(this, Character._GravityScaleProperty, value => GravityScaleChanged(value), true);
        }
        #endregion
        #region IsNotOnTheGround
        if (this._BindIsNotOnTheGround)
        {
            ViewBindings.BindProperty(this, Character._IsNotOnTheGroundProperty, value => IsNotOnTheGroundChanged(value), true);
        }
        #endregion
        #region JumpState
        if (this._BindJumpState)
        {
            ViewBindings.BindProperty(this, Character._JumpStateProperty, value => JumpStateChanged(value), true);
        }
        #endregion
        #region MovementState
        if (this._BindMovementState)
        {
            ViewBindings.BindProperty(this, Character._MovementStateProperty, value => MovementStateChanged(value), true);
        }
        #endregion
    }
    #endregion
}
