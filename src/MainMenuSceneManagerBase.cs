/*
 * Builds and wires the main menu scene: one view model and a set of controllers, each created
 * lazily the first time its property is read and given the scene's Container at that moment. Setup
 * registers the view model under the key "MainMenu" and each controller under its own type, then
 * calls Container.InjectAll, and only after that initializes MainMenuController with the view
 * model. Initialize subscribes to the view model's Play stream, and each emission runs Play. Play
 * asks GameManager to move to the gameplay scenes named in _PlayTransition, hands that settings
 * object to the new GamePlaySceneManager, and then calls the PlayTransitionComplete hook. Every
 * property and the Play, GetPlayScenes and hook methods are virtual, so a derived scene manager
 * can replace any single piece without copying the rest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UniRx;

/// <summary>
/// Scene manager for the main menu that owns one view model and the controllers the scene uses;
/// SceneManager supplies Container and the Setup and Initialize steps that are overridden below.
/// </summary>
public class MainMenuSceneManagerBase : SceneManager
{
    /// <summary>
    /// Backing field for MainMenu; it stays null until the getter builds the view model or
    /// something assigns it through the setter.
    /// </summary>
    private MainMenuViewModel _MainMenu;
    /// <summary>
    /// Each controller backing field below is null until its property is first read or set; the
    /// getter never replaces a non-null value.
    /// </summary>
    private MainMenuController _MainMenuController;
    private UserInfoController _UserInfoController;
    private AvatarController _AvatarController;
    private AvatarPetController _AvatarPetController;
    private ButtonBarController _ButtonBarController;
    private LabelNumberController _LabelNumberController;
    private ScrollBarVirtualController _ScrollBarVirtualController;
    private PopupManagerController _PopupManagerController;
    private PopupController _PopupController;
    private PopupExitController _PopupExitController;
    private PopupAlertController _PopupAlertController;
    private PopupAskingController _PopupAskingController;
    private PopupHeartsController _PopupHeartsController;
    private PopupCoinsController _PopupCoinsController;
    private PopupDiamondsController _PopupDiamondsController;
    private ItemCharacterController _ItemCharacterController;
    private PopupCharactersController _PopupCharactersController;
    private PopupVehiclesController _PopupVehiclesController;
    private PopupPetsController _PopupPetsController;
    private PopupUpgradeController _PopupUpgradeController;
    private PopupRedeemController _PopupRedeemController;
    private ItemPetController _ItemPetController;
    private ItemPetSmallController _ItemPetSmallController;
    private PopupPetInfoController _PopupPetInfoController;
    private PopupLoadingController _PopupLoadingController;
    private PopupPlayOnController _PopupPlayOnController;
    private PopupEndGameController _PopupEndGameController;
    private ItemShopController _ItemShopController;
    private ItemNormalController _ItemNormalController;
    private ItemReedemController _ItemReedemController;
    private ShopController _ShopController;
    private MiniShopController _MiniShopController;
    private ItemHeartController _ItemHeartController;
    private ItemDiamondController _ItemDiamondController;
    private ItemCoinController _ItemCoinController;
    private PetShopController _PetShopController;
    private ItemInGameController _ItemInGameController;

    /// <summary>
    /// Scene list and settings for the gameplay transition; GetPlayScenes reads its _Scenes and
    /// Play assigns this field to the new scene manager's _GamePlaySceneManagerSettings.
    /// </summary>
    public GamePlaySceneManagerSettings _PlayTransition = new GamePlaySceneManagerSettings();
    public MainMenuSceneManagerSettings _MainMenuSceneManagerSettings = new MainMenuSceneManagerSettings();

    /// <summary>
    /// The key "MainMenu" here matches the key Setup uses with RegisterViewModel, so injection by
    /// name resolves to the same registration.
    /// </summary>
    [Inject("MainMenu")]
    public virtual MainMenuViewModel MainMenu
    {
        get
        {
            // On the first read the view model is built; later reads return the cached instance,
            // so every caller shares one MainMenuViewModel.
            if (_MainMenu == null)
            {
                // Passing this.MainMenuController runs that getter first, so reading MainMenu also
                // creates the main menu controller if it does not exist yet.
                _MainMenu = this.CreateInstanceViewModel<MainMenuViewModel>(this.MainMenuController, "MainMenu");
            }
            return _MainMenu;
        }
        // Assigning a value replaces the cached view model; assigning null makes the next read
        // build a fresh one through CreateInstanceViewModel.
        set { _MainMenu = value; }
    }

    /// <summary>
    /// This controller is the one passed to CreateInstanceViewModel for MainMenu and the one Setup
    /// calls Initialize on.
    /// </summary>
    [Inject]
    public virtual MainMenuController MainMenuController
    {
        get
        {
            // If the setter or injection already supplied a controller, that one is kept and no
            // new instance is built.
            if (_MainMenuController == null)
            {
                // Container is copied when the controller is created, so a controller built before
                // Container holds its final value keeps the earlier reference.
                _MainMenuController = new MainMenuController() { Container = Container };
            }
            return _MainMenuController;
        }
        // Assigning here after MainMenu was created does not rebuild the view model, which was
        // made with the controller present at that time.
        set { _MainMenuController = value; }
    }

    /// <summary>
    /// Same lazy pattern as the other controllers: null check, construct with Container, cache,
    /// return.
    /// </summary>
    [Inject]
    public virtual UserInfoController UserInfoController
    {
        get
        {
            if (_UserInfoController == null)
            {
                // The object initializer sets Container before the reference is stored in the
                // field.
                _UserInfoController = new UserInfoController() { Container = Container };
            }
            return _UserInfoController;
        }
        set { _UserInfoController = value; }
    }

    [Inject]
    public virtual AvatarController AvatarController
    {
        get
        {
            if (_AvatarController == null)
            {
                _AvatarController = new AvatarController() { Container = Container };
            }
            return _AvatarController;
        }
        set { _AvatarController = value; }
    }

    [Inject]
    public virtual AvatarPetController AvatarPetController
    {
        get
        {
            if (_AvatarPetController == null)
            {
                _AvatarPetController = new AvatarPetController() { Container = Container };
            }
            return _AvatarPetController;
        }
        set { _AvatarPetController = value; }
    }

    [Inject]
    public virtual ButtonBarController ButtonBarController
    {
        get
        {
            if (_ButtonBarController == null)
            {
                _ButtonBarController = new ButtonBarController() { Container = Container };
            }
            return _ButtonBarController;
        }
        set { _ButtonBarController = value; }
    }

    [Inject]
    public virtual LabelNumberController LabelNumberController
    {
        get
        {
            if (_LabelNumberController == null)
            {
                _LabelNumberController = new LabelNumberController() { Container = Container };
            }
            return _LabelNumberController;
        }
        set { _LabelNumberController = value; }
    }

    [Inject]
    public virtual ScrollBarVirtualController ScrollBarVirtualController
    {
        get
        {
            if (_ScrollBarVirtualController == null)
            {
                _ScrollBarVirtualController = new ScrollBarVirtualController() { Container = Container };
            }
            return _ScrollBarVirtualController;
        }
        set { _ScrollBarVirtualController = value; }
    }

    /// <summary>
    /// Built on first read like the rest; Setup reads it while registering, so it exists once Setup
    /// has run.
    /// </summary>
    [Inject]
    public virtual PopupManagerController PopupManagerController
    {
        get
        {
            if (_PopupManagerController == null)
            {
                // A new PopupManagerController gets the scene's Container here; only a null field
                // leads to construction.
                _PopupManagerController = new PopupManagerController() { Container = Container };
            }
            return _PopupManagerController;
        }
        // A value set here before Setup is the one Setup registers, since registration reads this
        // property.
        set { _PopupManagerController = value; }
    }

    [Inject]
    public virtual PopupController PopupController
    {
        get
        {
            if (_PopupController == null)
            {
                _PopupController = new PopupController() { Container = Container };
            }
            return _PopupController;
        }
        set { _PopupController = value; }
    }

    [Inject]
    public virtual PopupExitController PopupExitController
    {
        get
        {
            if (_PopupExitController == null)
            {
                _PopupExitController = new PopupExitController() { Container = Container };
            }
            return _PopupExitController;
        }
        set { _PopupExitController = value; }
    }

    [Inject]
    public virtual PopupAlertController PopupAlertController
    {
        get
        {
            if (_PopupAlertController == null)
            {
                _PopupAlertController = new PopupAlertController() { Container = Container };
            }
            return _PopupAlertController;
        }
        set { _PopupAlertController = value; }
    }

    [Inject]
    public virtual PopupAskingController PopupAskingController
    {
        get
        {
            if (_PopupAskingController == null)
            {
                _PopupAskingController = new PopupAskingController() { Container = Container };
            }
            return _PopupAskingController;
        }
        set { _PopupAskingController = value; }
    }

    [Inject]
    public virtual PopupHeartsController PopupHeartsController
    {
        get
        {
            if (_PopupHeartsController == null)
            {
                _PopupHeartsController = new PopupHeartsController() { Container = Container };
            }
            return _PopupHeartsController;
        }
        set { _PopupHeartsController = value; }
    }

    [Inject]
    public virtual PopupCoinsController PopupCoinsController
    {
        get
        {
            if (_PopupCoinsController == null)
            {
                _PopupCoinsController = new PopupCoinsController() { Container = Container };
            }
            return _PopupCoinsController;
        }
        set { _PopupCoinsController = value; }
    }

    [Inject]
    public virtual PopupDiamondsController PopupDiamondsController
    {
        get
        {
            if (_PopupDiamondsController == null)
            {
                _PopupDiamondsController = new PopupDiamondsController() { Container = Container };
            }
            return _PopupDiamondsController;
        }
        set { _PopupDiamondsController = value; }
    }

    [Inject]
    public virtual ItemCharacterController ItemCharacterController
    {
        get
        {
            if (_ItemCharacterController == null)
            {
                _ItemCharacterController = new ItemCharacterController() { Container = Container };
            }
            return _ItemCharacterController;
        }
        set { _ItemCharacterController = value; }
    }

    [Inject]
    public virtual PopupCharactersController PopupCharactersController
    {
        get
        {
            if (_PopupCharactersController == null)
            {
                _PopupCharactersController = new PopupCharactersController() { Container = Container };
            }
            return _PopupCharactersController;
        }
        set { _PopupCharactersController = value; }
    }

    [Inject]
    public virtual PopupVehiclesController PopupVehiclesController
    {
        get
        {
            if (_PopupVehiclesController == null)
            {
                _PopupVehiclesController = new PopupVehiclesController() { Container = Container };
            }
            return _PopupVehiclesController;
        }
        set { _PopupVehiclesController = value; }
    }

    /// <summary>
    /// Created with the same null-check-and-cache pattern as the other controllers.
    /// </summary>
    [Inject]
    public virtual PopupPetsController PopupPetsController
    {
        get
        {
            if (_PopupPetsController == null)
            {
                _PopupPetsController = new PopupPetsController() { Container = Container };
            }
            return _PopupPetsController;
        }
        set { _PopupPetsController = value; }
    }

    [Inject]
    public virtual PopupUpgradeController PopupUpgradeController
    {
        get
        {
            if (_PopupUpgradeController == null)
            {
                _PopupUpgradeController = new PopupUpgradeController() { Container = Container };
            }
            return _PopupUpgradeController;
        }
        set { _PopupUpgradeController = value; }
    }

    [Inject]
    public virtual PopupRedeemController PopupRedeemController
    {
        get
        {
            if (_PopupRedeemController == null)
            {
                _PopupRedeemController = new PopupRedeemController() { Container = Container };
            }
            return _PopupRedeemController;
        }
        set { _PopupRedeemController = value; }
    }

    [Inject]
    public virtual ItemPetController ItemPetController
    {
        get
        {
            if (_ItemPetController == null)
            {
                _ItemPetController = new ItemPetController() { Container = Container };
            }
            return _ItemPetController;
        }
        set { _ItemPetController = value; }
    }

    [Inject]
    public virtual ItemPetSmallController ItemPetSmallController
    {
        get
        {
            if (_ItemPetSmallController == null)
            {
                _ItemPetSmallController = new ItemPetSmallController() { Container = Container };
            }
            return _ItemPetSmallController;
        }
        set { _ItemPetSmallController = value; }
    }

    [Inject]
    public virtual PopupPetInfoController PopupPetInfoController
    {
        get
        {
            if (_PopupPetInfoController == null)
            {
                _PopupPetInfoController = new PopupPetInfoController() { Container = Container };
            }
            return _PopupPetInfoController;
        }
        set { _PopupPetInfoController = value; }
    }

    /// <summary>
    /// Lazily built like the others; a subclass override of this virtual property changes what
    /// Setup registers for PopupLoadingController.
    /// </summary>
    [Inject]
    public virtual PopupLoadingController PopupLoadingController
    {
        get
        {
            if (_PopupLoadingController == null)
            {
                _PopupLoadingController = new PopupLoadingController() { Container = Container };
            }
            return _PopupLoadingController;
        }
        set { _PopupLoadingController = value; }
    }

    [Inject]
    public virtual PopupPlayOnController PopupPlayOnController
    {
        get
        {
            if (_PopupPlayOnController == null)
            {
                _PopupPlayOnController = new PopupPlayOnController() { Container = Container };
            }
            return _PopupPlayOnController;
        }
        set { _PopupPlayOnController = value; }
    }

    /// <summary>
    /// Lazily built with Container, cached in _PopupEndGameController.
    /// </summary>
    [Inject]
    public virtual PopupEndGameController PopupEndGameController
    {
        get
        {
            if (_PopupEndGameController == null)
            {
                _PopupEndGameController = new PopupEndGameController() { Container = Container };
            }
            return _PopupEndGameController;
        }
        set { _PopupEndGameController = value; }
    }

    [Inject]
    public virtual ItemShopController ItemShopController
    {
        get
        {
            if (_ItemShopController == null)
            {
                _ItemShopController = new ItemShopController() { Container = Container };
            }
            return _ItemShopController;
        }
        set { _ItemShopController = value; }
    }

    [Inject]
    public virtual ItemNormalController ItemNormalController
    {
        get
        {
            if (_ItemNormalController == null)
            {
                _ItemNormalController = new ItemNormalController() { Container = Container };
            }
            return _ItemNormalController;
        }
        set { _ItemNormalController = value; }
    }

    [Inject]
    public virtual ItemReedemController ItemReedemController
    {
        get
        {
            if (_ItemReedemController == null)
            {
                _ItemReedemController = new ItemReedemController() { Container = Container };
            }
            return _ItemReedemController;
        }
        set { _ItemReedemController = value; }
    }

    /// <summary>
    /// Lazily built with Container, cached in _ShopController.
    /// </summary>
    [Inject]
    public virtual ShopController ShopController
    {
        get
        {
            if (_ShopController == null)
            {
                _ShopController = new ShopController() { Container = Container };
            }
            return _ShopController;
        }
        set { _ShopController = value; }
    }

    [Inject]
    public virtual MiniShopController MiniShopController
    {
        get
        {
            if (_MiniShopController == null)
            {
                _MiniShopController = new MiniShopController() { Container = Container };
            }
            return _MiniShopController;
        }
        set { _MiniShopController = value; }
    }

    [Inject]
    public virtual ItemHeartController ItemHeartController
    {
        get
        {
            if (_ItemHeartController == null)
            {
                _ItemHeartController = new ItemHeartController() { Container = Container };
            }
            return _ItemHeartController;
        }
        set { _ItemHeartController = value; }
    }

    [Inject]
    public virtual ItemDiamondController ItemDiamondController
    {
        get
        {
            if (_ItemDiamondController == null)
            {
                _ItemDiamondController = new ItemDiamondController() { Container = Container };
            }
            return _ItemDiamondController;
        }
        set { _ItemDiamondController = value; }
    }

    [Inject]
    public virtual ItemCoinController ItemCoinController
    {
        get
        {
            if (_ItemCoinController == null)
            {
                _ItemCoinController = new ItemCoinController() { Container = Container };
            }
            return _ItemCoinController;
        }
        set { _ItemCoinController = value; }
    }

    /// <summary>
    /// Lazily built with Container, cached in _PetShopController.
    /// </summary>
    [Inject]
    public virtual PetShopController PetShopController
    {
        get
        {
            if (_PetShopController == null)
            {
                _PetShopController = new PetShopController() { Container = Container };
            }
            return _PetShopController;
        }
        set { _PetShopController = value; }
    }

    /// <summary>
    /// Last controller in the list; Setup registers it right before InjectAll.
    /// </summary>
    [Inject]
    public virtual ItemInGameController ItemInGameController
    {
        get
        {
            if (_ItemInGameController == null)
            {
                // Same construction as the other controllers: a parameterless new instance with
                // Container assigned.
                _ItemInGameController = new ItemInGameController() { Container = Container };
            }
            return _ItemInGameController;
        }
        set { _ItemInGameController = value; }
    }

    /// <summary>
    /// Runs the scene's registration; the order matters because InjectAll needs every registration
    /// in place and MainMenuController.Initialize needs injected dependencies.
    /// </summary>
    public override void Setup()
    {
        // Base setup runs first so anything SceneManager prepares is ready before registration
        // starts.
        base.Setup();
        // Reading MainMenu here builds the view model and, through its getter, MainMenuController,
        // before any controller registration.
        Container.RegisterViewModel<MainMenuViewModel>(MainMenu, "MainMenu");
        // Each RegisterController call reads its property, so any controller still null is
        // constructed here with the current Container.
        Container.RegisterController<MainMenuController>(this.MainMenuController);
        Container.RegisterController<UserInfoController>(this.UserInfoController);
        Container.RegisterController<AvatarController>(this.AvatarController);
        Container.RegisterController<AvatarPetController>(this.AvatarPetController);
        Container.RegisterController<ButtonBarController>(this.ButtonBarController);
        Container.RegisterController<LabelNumberController>(this.LabelNumberController);
        Container.RegisterController<ScrollBarVirtualController>(this.ScrollBarVirtualController);
        // Registration is by type, so this instance is what injection supplies for
        // PopupManagerController.
        Container.RegisterController<PopupManagerController>(this.PopupManagerController);
        Container.RegisterController<PopupController>(this.PopupController);
        Container.RegisterController<PopupExitController>(this.PopupExitController);
        Container.RegisterController<PopupAlertController>(this.PopupAlertController);
        Container.RegisterController<PopupAskingController>(this.PopupAskingController);
        Container.RegisterController<PopupHeartsController>(this.PopupHeartsController);
        Container.RegisterController<PopupCoinsController>(this.PopupCoinsController);
        Container.RegisterController<PopupDiamondsController>(this.PopupDiamondsController);
        // Item controllers are registered the same way as the popup controllers, one instance per
        // type.
        Container.RegisterController<ItemCharacterController>(this.ItemCharacterController);
        Container.RegisterController<PopupCharactersController>(this.PopupCharactersController);
        Container.RegisterController<PopupVehiclesController>(this.PopupVehiclesController);
        Container.RegisterController<PopupPetsController>(this.PopupPetsController);
        Container.RegisterController<PopupUpgradeController>(this.PopupUpgradeController);
        Container.RegisterController<PopupRedeemController>(this.PopupRedeemController);
        Container.RegisterController<ItemPetController>(this.ItemPetController);
        Container.RegisterController<ItemPetSmallController>(this.ItemPetSmallController);
        Container.RegisterController<PopupPetInfoController>(this.PopupPetInfoController);
        Container.RegisterController<PopupLoadingController>(this.PopupLoadingController);
        Container.RegisterController<PopupPlayOnController>(this.PopupPlayOnController);
        Container.RegisterController<PopupEndGameController>(this.PopupEndGameController);
        Container.RegisterController<ItemShopController>(this.ItemShopController);
        Container.RegisterController<ItemNormalController>(this.ItemNormalController);
        Container.RegisterController<ItemReedemController>(this.ItemReedemController);
        // Shop-related controllers follow; each still reads its property, so overrides are
        // honored.
        Container.RegisterController<ShopController>(this.ShopController);
        Container.RegisterController<MiniShopController>(this.MiniShopController);
        Container.RegisterController<ItemHeartController>(this.ItemHeartController);
        Container.RegisterController<ItemDiamondController>(this.ItemDiamondController);
        Container.RegisterController<ItemCoinController>(this.ItemCoinController);
        Container.RegisterController<PetShopController>(this.PetShopController);
        Container.RegisterController<ItemInGameController>(this.ItemInGameController);
        // Injection runs only after every view model and controller above is registered, so
        // [Inject] members can resolve against the full set.
        Container.InjectAll();
        // Initialize is called last, after injection, and receives the same view model instance
        // that was registered under "MainMenu".
        this.MainMenuController.Initialize(MainMenu);
    }

    /// <summary>
    /// Hook with an empty body; Play's transition callback calls it after the new scene manager
    /// already holds _PlayTransition, so an override sees the settings in place.
    /// </summary>
    public virtual void PlayTransitionComplete(GamePlaySceneManager sceneManager)
    {
    }

    /// <summary>
    /// The scene names for the gameplay transition come from _PlayTransition._Scenes; Play turns
    /// them into an array with ToArray.
    /// </summary>
    public virtual IEnumerable<string> GetPlayScenes() {
        return _PlayTransition._Scenes;
    }

    /// <summary>
    /// Starts the move to gameplay; the result arrives in the callback rather than as a return
    /// value.
    /// </summary>
    public virtual void Play()
    {
        // The type argument fixes the callback's parameter as GamePlaySceneManager; the scene
        // array is the second argument and is built from GetPlayScenes at call time.
        GameManager.TransitionLevel<GamePlaySceneManager>(sceneManager =>
        {
            // Settings are assigned before the hook runs so PlayTransitionComplete can read them
            // from sceneManager.
            sceneManager._GamePlaySceneManagerSettings = _PlayTransition;
            // The hook is called inside the callback, so it runs once GameManager hands over the
            // new scene manager, not when Play returns.
            this.PlayTransitionComplete(sceneManager);
        }, this.GetPlayScenes().ToArray());
    }
    /// <summary>
    /// Connects the view model's Play stream to the transition; base.Initialize runs first.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        // Reading MainMenu here returns the instance Setup registered, as long as nothing assigned
        // a different one in between.
        this.MainMenu.Play.Subscribe(_ =>
            {
                // The emitted value is ignored; every emission starts one transition, so several
                // emissions mean several calls to Play.
                this.Play();
            }).DisposeWith(this.gameObject);;
    }
}
