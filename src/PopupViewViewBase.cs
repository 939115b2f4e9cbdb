/*
 * Extends PopupViewBase for popup views. It resolves PopupController for the model and, when
 * _BindActive is on, calls the empty ActiveChanged hook whenever the model's Active property
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupViewViewBase : PopupViewBase
{

    [UFRequireInstanceMethod("ActiveChanged")]
    [UFToggleGroup("Active")]
    [HideInInspector]
    public bool _BindActive = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupController>());
    }

    public virtual void ActiveChanged(bool value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindActive)
            ViewBindings.BindProperty(this, Popup._ActiveProperty, ActiveChanged, true);
    }
}
