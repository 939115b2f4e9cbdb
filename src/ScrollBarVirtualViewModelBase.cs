/*
 * Holds a scroll type and a minimum and maximum float for a scroll bar view model; Bind creates
 * all three by name, in type, min, max order, after the base binding.
 */
using UniRx;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ScrollBarVirtualViewModelBase : ViewModel {
    public P<ScrollType> _TypeProperty;
    public P<float> _MinProperty;
    public P<float> _MaxProperty;

    public ScrollBarVirtualViewModelBase(ScrollBarVirtualControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ScrollBarVirtualViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._TypeProperty = new P<ScrollType>(this, "Type");
        this._MinProperty = new P<float>(this, "Min");
        this._MaxProperty = new P<float>(this, "Max");
    }
}
