/*
 * A shop view model variant that adds only a redeem-pet command sending a MiniShopViewModel; Bind
 * adds no fields beyond the base shop binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class MiniShopViewModelBase : ShopViewModel {
    protected CommandWithSender<MiniShopViewModel> _ReedemPet;

    public MiniShopViewModelBase(MiniShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public MiniShopViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
