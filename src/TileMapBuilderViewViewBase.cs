/*
 * Links a tile map builder view to its view model, requested through TileMapBuilderController.
 * After the base binding it calls BuildExecuted each time the Build command executes, as long as
 * _BindBuild was true when Bind ran.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class TileMapBuilderViewViewBase : TileMapBuilderViewBase
{
    #region View Model Class
    [HideInInspector][UFToggleGroup("Build")]
    public bool _BindBuild = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<TileMapBuilderController>());
    }
    public virtual void BuildExecuted()
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Build
        if (this._BindBuild)
        {
            ViewBindings.BindCommandExecuted(this, TileMapBuilder.Build, () => BuildExecuted());
        }
        #endregion
    }
    #endregion
}
