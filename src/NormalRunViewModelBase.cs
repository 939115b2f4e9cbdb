/*
 * Holds the state of a run: the character, bonus, distance, map id, part count, speed, speed build
 * value, camera position, popups, first item and in-game item collection, plus commands for the
 * menu, map generation, replay and the flow of play. Bind creates each field by name, attaches the
 * item collection's change handler, and wires six of the commands to members of the state machine
 * field.
 */
using UniRx;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class NormalRunViewModelBase : ViewModel {
    public P<CharacterViewModel> _CharacterProperty;
    public P<int> _BonusProperty;
    public P<int> _DistanceProperty;
    public P<int> _MapIdProperty;
    public P<int> _NumPartProperty;
    public P<Vector3> _SpeedProperty;
    public P<int> _SpeedBuildProperty;
    public P<Vector3> _CamPosProperty;
    public GameStateMachine _StateProperty;
    public P<PopupLoadingViewModel> _PopupLoadingProperty;
    public P<PopupPlayOnViewModel> _PopupPlayOnProperty;
    public P<ItemFirstViewModel> _ItemFirstProperty;
    public ModelCollection<ItemInGameViewModel> _ItemsProperty;
    protected CommandWithSender<NormalRunViewModel> _Menu;
    protected CommandWithSender<NormalRunViewModel> _GenMap;
    protected CommandWithSender<NormalRunViewModel> _Replay;
    protected CommandWithSender<NormalRunViewModel> _Init;
    protected CommandWithSender<NormalRunViewModel> _Pause;
    protected CommandWithSender<NormalRunViewModel> _End;
    protected CommandWithSender<NormalRunViewModel> _Continue;
    protected CommandWithSender<NormalRunViewModel> _StartOver;
    protected CommandWithSender<NormalRunViewModel> _Revive;

    public NormalRunViewModelBase(NormalRunControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public NormalRunViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._CharacterProperty = new P<CharacterViewModel>(this, "Character");
        this._BonusProperty = new P<int>(this, "Bonus");
        this._DistanceProperty = new P<int>(this, "Distance");
        this._MapIdProperty = new P<int>(this, "MapId");
        this._NumPartProperty = new P<int>(this, "NumPart");
        this._SpeedProperty = new P<Vector3>(this, "Speed");
        this._SpeedBuildProperty = new P<int>(this, "SpeedBuild");
        this._CamPosProperty = new P<Vector3>(this, "CamPos");
        // The state machine is a different type from the other fields but is created the same way,
        // and it must exist before the command subscriptions below read it.
        this._StateProperty = new GameStateMachine(this, "State");
        this._PopupLoadingProperty = new P<PopupLoadingViewModel>(this, "PopupLoading");
        this._PopupPlayOnProperty = new P<PopupPlayOnViewModel>(this, "PopupPlayOn");
        this._ItemFirstProperty = new P<ItemFirstViewModel>(this, "ItemFirst");
        this._ItemsProperty = new ModelCollection<ItemInGameViewModel>(this, "Items");
        // The handler is attached right after the collection is created, so every change to Items
        // reaches ItemsCollectionChanged.
        this._ItemsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemsCollectionChanged);
        // Each command is subscribed to the state machine member with the matching name, with Init
        // going to InitDone; Menu, GenMap and Replay get no subscription here.
        this._Init.Subscribe(this._StateProperty.InitDone);
        this._Pause.Subscribe(this._StateProperty.Pause);
        this._End.Subscribe(this._StateProperty.End);
        this._Continue.Subscribe(this._StateProperty.Continue);
        this._StartOver.Subscribe(this._StateProperty.StartOver);
        this._Revive.Subscribe(this._StateProperty.Revive);
    }

    /// <summary>
    /// An empty hook called for changes to Items; subclasses override it to react to those changes.
    /// </summary>
    protected virtual void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

}
