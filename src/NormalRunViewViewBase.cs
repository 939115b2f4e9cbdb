/*
 * Binds a running-game view to its NormalRunViewModel: the Items collection is shown as child
 * views, and the Bonus, Distance and State properties and the GenMap and Revive commands each
 * reach an overridable hook. Bind also always starts a stream that calls CalculateCamPos on every
 * Update and pushes the result into the model's CamPos property. State changes are split by state
 * type into OnInitMap, OnRunning, OnPauseGame and OnEndGame. The model comes from
 * NormalRunController resolved from GameManager.Container.
 */
using System.Linq;
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;
using UniRx;

public class NormalRunViewViewBase : NormalRunViewBase
{
    #region View Model Class
    /// <summary>
    /// Holds the current camera-position subscription so ResetCamPos can dispose it before it
    /// creates a new one.
    /// </summary>
    private System.IDisposable _CamPosDisposable;
    /// <summary>
    /// Passed with _ItemsContainer as the last two arguments of the Items collection binding in
    /// Bind.
    /// </summary>
    [HideInInspector][UFGroup("Items")]
    public bool _ItemsSceneFirst;
    [HideInInspector][UFGroup("Items")]
    public Transform _ItemsContainer;
    [HideInInspector][UFToggleGroup("Items")]
    public bool _BindItems = true;
    [HideInInspector][UFRequireInstanceMethod("BonusChanged")][UFToggleGroup("Bonus")]
    public bool _BindBonus = true;
    [HideInInspector][UFRequireInstanceMethod("DistanceChanged")][UFToggleGroup("Distance")]
    public bool _BindDistance = true;
    [HideInInspector][UFToggleGroup("GenMap")]
    public bool _BindGenMap = true;
    [HideInInspector][UFRequireInstanceMethod("StateChanged")][UFToggleGroup("State")]
    public bool _BindState = true;
    [HideInInspector][UFToggleGroup("Revive")]
    public bool _BindRevive = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<NormalRunController>());
    }
#region Items Collection
    /// <summary>
    /// Called for each item view model added to Items; the binding casts with as, so an element of
    /// another type arrives here as null.
    /// </summary>
    public virtual ViewBase CreateItemsView(ItemInGameViewModel item)
    {
        return InstantiateView(item);
    }
    public virtual void ItemsAdded(ViewBase item)
    {
    }
    public virtual void ItemsRemoved(ViewBase item)
    {
    }
#endregion
    public virtual void BonusChanged(int value)
    {
    }
    public virtual void DistanceChanged(int value)
    {
    }
    public virtual void GenMapExecuted()
    {
    }
    /// <summary>
    /// The tests are separate ifs, not else-if, so a state object that matches several of these
    /// types runs every matching hook in this order, and null or any other state runs none.
    /// </summary>
    public virtual void StateChanged(Invert.StateMachine.State value)
    {
        if (value is InitMap)
        {
            OnInitMap();
        }
        if (value is Running)
        {
            OnRunning();
        }
        if (value is PauseGame)
        {
            OnPauseGame();
        }
        if (value is EndGame)
        {
            OnEndGame();
        }
    }
    public virtual void OnInitMap()
    {
    }
    public virtual void OnRunning()
    {
    }
    public virtual void OnPauseGame()
    {
    }
    public virtual void OnEndGame()
    {
    }
    public virtual void ReviveExecuted()
    {
    }
    public virtual void ResetCamPos()
    {
        // Dispose the old subscription first; otherwise calling ResetCamPos twice would leave two
        // streams writing CamPos on every frame.
        if (this._CamPosDisposable != null)
            this._CamPosDisposable.Dispose();
        this._CamPosDisposable = GetCamPosObservable().Subscribe(NormalRun._CamPosProperty).DisposeWith(this);
    }
    /// <summary>
    /// Returns Vector3.zero unless overridden, so without an override CamPos is written with the
    /// origin on each Update.
    /// </summary>
    protected virtual Vector3 CalculateCamPos()
    {
        return default(Vector3);
    }
    protected virtual IObservable<Vector3> GetCamPosObservable()
    {
        return UpdateAsObservable()
            .Select(p =>
        {
            return CalculateCamPos();
        }); ;
    }
    public override void Bind()
    {
        base.Bind();
        // Runs before any flag is checked, so the camera stream starts on every Bind whatever the
        // _Bind fields hold.
        ResetCamPos();
        #region Items
        if (this._BindItems)
        {
            ViewBindings.BindToViewCollection<ItemInGameViewModel>(this, NormalRun._ItemsProperty, viewModel => this.CreateItemsView(viewModel as ItemInGameViewModel), item => ItemsAdded(item), item => ItemsRemoved(item), this._ItemsContainer,this._ItemsSceneFirst);
        }
        #endregion
        #region Bonus
        if (this._BindBonus)
        {
            ViewBindings.BindProperty(this, NormalRun._BonusProperty, value => BonusChanged(value), true);
        }
        #endregion
        #region Distance
        if (this._BindDistance)
        {
            ViewBindings.BindProperty(this, NormalRun._DistanceProperty, value => DistanceChanged(value), true);
        }
        #endregion
        #region GenMap
        if (this._BindGenMap)
        {
            ViewBindings.BindCommandExecuted(this, NormalRun.GenMap, () => GenMapExecuted());
        }
        #endregion
        #region State
        if (this._BindState)
        {
            ViewBindings.BindProperty(this, NormalRun._StateProperty, value => StateChanged(value), true);
        }
        #endregion
        #region Revive
        if (this._BindRevive)
        {
            ViewBindings.BindCommandExecuted(this, NormalRun.Revive, () => ReviveExecuted());
        }
        #endregion
    }
    #endregion
}
