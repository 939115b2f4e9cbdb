/*
 * A popup view model with no fields or commands of its own; both constructors and Bind just call
 * through to the base.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupVehiclesViewModelBase : PopupViewModel {
    public PopupVehiclesViewModelBase(PopupVehiclesControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupVehiclesViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
