/*
 * Exposes the runner's data as typed properties, each reading or writing the Value of a property
 * object kept by the base class. The jump and movement state machines and the VirtualInputs
 * collection have getters only. Two paths keep back-links: the Magnet setter points a new magnet's
 * ParentCharacter here, and the collection handler does the same for each added virtual input.
 * NormalRunViewModel's Character setter fills ParentNormalRun. WireCommands binds Impulse to the
 * controller's handler, with this view model as sender.
 */
using UnityEngine;
/// <summary>
/// The runner in a run: intentions, jump counters, physics values, power-ups, its two state
/// machines and its virtual inputs. The magnet and every added input get a back-link to it.
/// </summary>
public class CharacterViewModel : CharacterViewModelBase {
    /// <summary>
    /// This is a plain field with no change notification. It is filled by
    /// NormalRunViewModel.Character when this character is assigned there.
    /// </summary>
    private NormalRunViewModel _ParentNormalRun;
    public CharacterViewModel(CharacterControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public CharacterViewModel() {
    }
    public virtual MovementIntention MovementIntention {
        get {
            return _MovementIntentionProperty.Value;
        }
        set {
            _MovementIntentionProperty.Value = value;
        }
    }
    public virtual bool JumpLocked {
        get {
            return _JumpLockedProperty.Value;
        }
        set {
            _JumpLockedProperty.Value = value;
        }
    }
    public virtual int JumpPerformed {
        get {
            return _JumpPerformedProperty.Value;
        }
        set {
            _JumpPerformedProperty.Value = value;
        }
    }
    public virtual int JumpPosible {
        get {
            return _JumpPosibleProperty.Value;
        }
        set {
            _JumpPosibleProperty.Value = value;
        }
    }
    public virtual Vector3 Speed {
        get {
            return _SpeedProperty.Value;
        }
        set {
            _SpeedProperty.Value = value;
        }
    }
    public virtual float GravityScale {
        get {
            return _GravityScaleProperty.Value;
        }
        set {
            _GravityScaleProperty.Value = value;
        }
    }
    public virtual bool SuperJump {
        get {
            return _SuperJumpProperty.Value;
        }
        set {
            _SuperJumpProperty.Value = value;
        }
    }
    public virtual MagnetViewModel Magnet {
        get {
            return _MagnetProperty.Value;
        }
        set {
            _MagnetProperty.Value = value;
            // Only a non-null magnet gets the back-link. Assigning null or another magnet leaves
            // an earlier magnet's ParentCharacter pointing here.
            if (value != null) {
                value.ParentCharacter = this;
            }
        }
    }
    public virtual bool Sheild {
        get {
            return _SheildProperty.Value;
        }
        set {
            _SheildProperty.Value = value;
        }
    }
    public virtual bool Flying {
        get {
            return _FlyingProperty.Value;
        }
        set {
            _FlyingProperty.Value = value;
        }
    }
    public virtual bool Huge {
        get {
            return _HugeProperty.Value;
        }
        set {
            _HugeProperty.Value = value;
        }
    }
    public virtual Vector3 Pos {
        get {
            return _PosProperty.Value;
        }
        set {
            _PosProperty.Value = value;
        }
    }
    /// <summary>
    /// This class offers no setter for the state machines or VirtualInputs, so callers can change
    /// their state or contents but cannot replace the instance through it.
    /// </summary>
    public virtual CharacterJumpStateMachine JumpStateProperty {
        get {
            return _JumpStateProperty;
        }
    }
    public virtual CharacterMovementStateMachine MovementStateProperty {
        get {
            return _MovementStateProperty;
        }
    }
    public virtual ModelCollection<VirtualInputViewModel> VirtualInputs {
        get {
            return _VirtualInputsProperty;
        }
    }
    public virtual CommandWithSender<CharacterViewModel> Impulse {
        get {
            return _Impulse;
        }
        set {
            _Impulse = value;
        }
    }
    public virtual NormalRunViewModel ParentNormalRun {
        get {
            return _ParentNormalRun;
        }
        set {
            _ParentNormalRun = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // If controller is not a CharacterControllerBase, the as cast yields null, and reading
        // Impulse from it throws NullReferenceException.
        CharacterControllerBase castedController = controller as CharacterControllerBase;
        Impulse = new CommandWithSender<CharacterViewModel>(this, castedController.Impulse);
    }
    protected override void VirtualInputsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // NewItems is null for removals and resets, so those events return early and removed
        // inputs keep their ParentCharacter.
        if (args.NewItems == null) {
            return;
        }
        foreach (VirtualInputViewModel item in args.NewItems) {
            // For example, adding two inputs in one event sets the ParentCharacter of both to this
            // character.
            item.ParentCharacter = this;
        }
    }
}
