/*
 * Supplies a model from ScrollBarVirtualController for the scroll bar view and adds no bindings of
 * its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollBarVirtualViewViewBase : ScrollBarVirtualViewBase
{

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ScrollBarVirtualController>());
    }

    public override void Bind()
    {
        base.Bind();
    }
}
