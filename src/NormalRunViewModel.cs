/*
 * Holds one run's data as typed properties over base-class property objects. These cover the
 * character, the Bonus and Distance counters, map and part numbers, speeds, camera position, the
 * current game State, two popups, the first-item entry and the in-game Items collection. The
 * setters for the character, both popups and the item entry point the new child's ParentNormalRun
 * back here, and the collection handler does the same for each added item. WireCommands binds nine
 * commands, each sending this run to the controller handler of the same name.
 */
using UnityEngine;
/// <summary>
/// A running game: character, scores, map and speed, camera, game state, popups and in-game items.
/// </summary>
public class NormalRunViewModel : NormalRunViewModelBase {
    public NormalRunViewModel(NormalRunControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public NormalRunViewModel() {
    }
    public virtual CharacterViewModel Character {
        get {
            return _CharacterProperty.Value;
        }
        set {
            _CharacterProperty.Value = value;
            // Only a non-null character gets the back-link, which
            // CharacterViewModel.ParentNormalRun then returns. An earlier character keeps its link
            // when it is replaced or cleared.
            if (value != null) {
                value.ParentNormalRun = this;
            }
        }
    }
    public virtual int Bonus {
        get {
            return _BonusProperty.Value;
        }
        set {
            _BonusProperty.Value = value;
        }
    }
    public virtual int Distance {
        get {
            return _DistanceProperty.Value;
        }
        set {
            _DistanceProperty.Value = value;
        }
    }
    public virtual int MapId {
        get {
            return _MapIdProperty.Value;
        }
        set {
            _MapIdProperty.Value = value;
        }
    }
    public virtual int NumPart {
        get {
            return _NumPartProperty.Value;
        }
        set {
            _NumPartProperty.Value = value;
        }
    }
    /// <summary>
    /// This is a separate value from CharacterViewModel.Speed; setting one does not change the
    /// other in this code.
    /// </summary>
    public virtual Vector3 Speed {
        get {
            return _SpeedProperty.Value;
        }
        set {
            _SpeedProperty.Value = value;
        }
    }
    public virtual int SpeedBuild {
        get {
            return _SpeedBuildProperty.Value;
        }
        set {
            _SpeedBuildProperty.Value = value;
        }
    }
    public virtual Vector3 CamPos {
        get {
            return _CamPosProperty.Value;
        }
        set {
            _CamPosProperty.Value = value;
        }
    }
    /// <summary>
    /// Holds a state object from the Invert state machine library. The setter stores whatever state
    /// it is given without checking it against a machine.
    /// </summary>
    public virtual Invert.StateMachine.State State {
        get {
            return _StateProperty.Value;
        }
        set {
            _StateProperty.Value = value;
        }
    }
    public virtual PopupLoadingViewModel PopupLoading {
        get {
            return _PopupLoadingProperty.Value;
        }
        set {
            _PopupLoadingProperty.Value = value;
            // The same back-link rule applies as for Character: a non-null popup has
            // ParentNormalRun set to this run, and null is stored without touching the old popup.
            if (value != null) {
                value.ParentNormalRun = this;
            }
        }
    }
    public virtual PopupPlayOnViewModel PopupPlayOn {
        get {
            return _PopupPlayOnProperty.Value;
        }
        set {
            _PopupPlayOnProperty.Value = value;
            if (value != null) {
                value.ParentNormalRun = this;
            }
        }
    }
    public virtual ItemFirstViewModel ItemFirst {
        get {
            return _ItemFirstProperty.Value;
        }
        set {
            _ItemFirstProperty.Value = value;
            if (value != null) {
                value.ParentNormalRun = this;
            }
        }
    }
    /// <summary>
    /// Getter only: items are added to or removed from this collection, and ItemsCollectionChanged
    /// links the added ones.
    /// </summary>
    public virtual ModelCollection<ItemInGameViewModel> Items {
        get {
            return _ItemsProperty;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Menu {
        get {
            return _Menu;
        }
        set {
            _Menu = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> GenMap {
        get {
            return _GenMap;
        }
        set {
            _GenMap = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Replay {
        get {
            return _Replay;
        }
        set {
            _Replay = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Init {
        get {
            return _Init;
        }
        set {
            _Init = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Pause {
        get {
            return _Pause;
        }
        set {
            _Pause = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> End {
        get {
            return _End;
        }
        set {
            _End = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Continue {
        get {
            return _Continue;
        }
        set {
            _Continue = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> StartOver {
        get {
            return _StartOver;
        }
        set {
            _StartOver = value;
        }
    }
    public virtual CommandWithSender<NormalRunViewModel> Revive {
        get {
            return _Revive;
        }
        set {
            _Revive = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // If controller is not a NormalRunControllerBase, the as cast yields null, and the first
        // handler read, Menu, throws NullReferenceException. No base wiring is called.
        NormalRunControllerBase castedController = controller as NormalRunControllerBase;
        Menu = new CommandWithSender<NormalRunViewModel>(this, castedController.Menu);
        GenMap = new CommandWithSender<NormalRunViewModel>(this, castedController.GenMap);
        Replay = new CommandWithSender<NormalRunViewModel>(this, castedController.Replay);
        Init = new CommandWithSender<NormalRunViewModel>(this, castedController.Init);
        // Pause, End, Continue, StartOver and Revive share their names with GameStateMachineBase
        // triggers. InitDone has no command of its own here.
        Pause = new CommandWithSender<NormalRunViewModel>(this, castedController.Pause);
        End = new CommandWithSender<NormalRunViewModel>(this, castedController.End);
        Continue = new CommandWithSender<NormalRunViewModel>(this, castedController.Continue);
        StartOver = new CommandWithSender<NormalRunViewModel>(this, castedController.StartOver);
        Revive = new CommandWithSender<NormalRunViewModel>(this, castedController.Revive);
    }
    protected override void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // NewItems is null for removals and resets, so those return early and removed items keep
        // ParentNormalRun. For example, adding three items in one event links all three.
        if (args.NewItems == null) {
            return;
        }
        foreach (ItemInGameViewModel item in args.NewItems) {
            item.ParentNormalRun = this;
        }
    }
}
