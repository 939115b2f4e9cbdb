/*
 * Holds hearts, coins and diamonds, a hero id, an avatar and an avatar pet, plus a command to load
 * the info and commands to buy hearts, coins, diamonds, characters, vehicles and pets, each typed
 * to send a UserInfoViewModel.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class UserInfoViewModelBase : ViewModel {
    public P<LabelNumberViewModel> _HeartsProperty;
    public P<LabelNumberViewModel> _CoinsProperty;
    public P<LabelNumberViewModel> _DiamondsProperty;
    public P<int> _HeroIdProperty;
    public P<AvatarViewModel> _AvatarProperty;
    public P<AvatarPetViewModel> _AvatarPetProperty;
    protected CommandWithSender<UserInfoViewModel> _BuyHearts;
    protected CommandWithSender<UserInfoViewModel> _BuyCoins;
    protected CommandWithSender<UserInfoViewModel> _BuyDiamonds;
    protected CommandWithSender<UserInfoViewModel> _LoadInfo;
    protected CommandWithSender<UserInfoViewModel> _BuyCharacters;
    protected CommandWithSender<UserInfoViewModel> _BuyVehicles;
    protected CommandWithSender<UserInfoViewModel> _BuyPets;

    public UserInfoViewModelBase(UserInfoControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public UserInfoViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        // The three currency fields hold nested LabelNumberViewModel instances rather than plain
        // numbers, so each count lives in its own view model.
        this._HeartsProperty = new P<LabelNumberViewModel>(this, "Hearts");
        this._CoinsProperty = new P<LabelNumberViewModel>(this, "Coins");
        this._DiamondsProperty = new P<LabelNumberViewModel>(this, "Diamonds");
        // HeroId is a plain int, while the Avatar and AvatarPet fields created after it hold
        // nested view models.
        this._HeroIdProperty = new P<int>(this, "HeroId");
        this._AvatarProperty = new P<AvatarViewModel>(this, "Avatar");
        this._AvatarPetProperty = new P<AvatarPetViewModel>(this, "AvatarPet");
    }
}
