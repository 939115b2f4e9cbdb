/*
 * Builds the game-play scene's controllers and its NormalRun view model, and turns that view
 * model's menu and replay requests into scene transitions. Each controller and the view model is
 * created lazily on first read, using the shared Container, so Setup's registration calls build
 * any instance not already assigned. Setup registers everything, runs InjectAll, and then lets
 * NormalRunController initialize NormalRun. Initialize then subscribes to NormalRun's Menu and
 * Replay commands. Those call Menu or Replay, which ask GameManager to load the scenes listed in
 * the matching settings object and pass that object to the newly loaded scene manager.
 */
using System.Collections.Generic;
using System.Linq;
using UniRx;

public class GamePlaySceneManagerBase: SceneManager
{
	#region Controllers
	/// <summary>
	/// Backing field for NormalRun. It stays null until the getter first runs or the setter assigns
	/// a value. If null is assigned later, the next read builds a fresh view model.
	/// </summary>
	private NormalRunViewModel _NormalRun;
	
	/// <summary>
	/// The name "NormalRun" here is the same name Setup uses to register the view model, so the
	/// named injection and the registration line up.
	/// </summary>
	[Inject("NormalRun")]
	public virtual NormalRunViewModel NormalRun
	{
		get
		{
			// On first read, CreateInstanceViewModel builds a NormalRunViewModel tied to
			// NormalRunController and the name "NormalRun". Passing NormalRunController goes
			// through its lazy getter, so that controller is built here too if it does not exist
			// yet.
			if (_NormalRun == null)
				_NormalRun = CreateInstanceViewModel<NormalRunViewModel>(NormalRunController, "NormalRun");
			return _NormalRun;
		}
		// Assigning here replaces the lazily built view model. Setup registers whatever the getter
		// returns at that moment, so a replacement assigned after Setup is not the instance in the
		// container.
		set { _NormalRun = value; }
	}
	/// <summary>
	/// Backing field for NormalRunController. Every controller below repeats this shape: a private
	/// field, an [Inject] property and a getter that builds the controller on first read.
	/// </summary>
	private NormalRunController _NormalRunController;
	
	[Inject]
	public virtual NormalRunController NormalRunController
	{
		get
		{
			// The new controller takes Container as it stands at creation time. A controller built
			// before Container is assigned keeps whatever value Container held then, and a later
			// change to Container does not reach it.
			if (_NormalRunController == null)
				_NormalRunController = new NormalRunController() { Container = Container};
			return _NormalRunController;
		}
		// Assigning here replaces the lazily built controller. Setup registers the instance the
		// getter returns when Setup runs, so a replacement must be in place before then to be the
		// registered one.
		set { _NormalRunController = value; }
	}
	private CharacterController _CharacterController;
	
	[Inject]
	public virtual CharacterController CharacterController
	{
		get
		{
			if (_CharacterController == null)
				_CharacterController = new CharacterController() { Container = Container};
			return _CharacterController;
		}
		set { _CharacterController = value; }
	}
	private ItemInGameController _ItemInGameController;
	
	[Inject]
	public virtual ItemInGameController ItemInGameController
	{
		get
		{
			if (_ItemInGameController == null)
				_ItemInGameController = new ItemInGameController() { Container = Container};
			return _ItemInGameController;
		}
		set { _ItemInGameController = value; }
	}
	private RoleObjectController _RoleObjectController;
	
	[Inject]
	public virtual RoleObjectController RoleObjectController
	{
		get
		{
			if (_RoleObjectController == null)
				_RoleObjectController = new RoleObjectController() { Container = Container};
			return _RoleObjectController;
		}
		set { _RoleObjectController = value; }
	}
	private PopupLoadingController _PopupLoadingController;
	
	[Inject]
	public virtual PopupLoadingController PopupLoadingController
	{
		get
		{
			if (_PopupLoadingController == null)
				_PopupLoadingController = new PopupLoadingController() { Container = Container};
			return _PopupLoadingController;
		}
		set { _PopupLoadingController = value; }
	}
	private PopupPlayOnController _PopupPlayOnController;
	
	[Inject]
	public virtual PopupPlayOnController PopupPlayOnController
	{
		get
		{
			if (_PopupPlayOnController == null)
				_PopupPlayOnController = new PopupPlayOnController() { Container = Container};
			return _PopupPlayOnController;
		}
		set { _PopupPlayOnController = value; }
	}
	private ItemFirstController _ItemFirstController;
	
	[Inject]
	public virtual ItemFirstController ItemFirstController
	{
		get
		{
			if (_ItemFirstController == null)
				_ItemFirstController = new ItemFirstController() { Container = Container};
			return _ItemFirstController;
		}
		set { _ItemFirstController = value; }
	}
	private ButtonBarController _ButtonBarController;
	
	[Inject]
	public virtual ButtonBarController ButtonBarController
	{
		get
		{
			if (_ButtonBarController == null)
				_ButtonBarController = new ButtonBarController() { Container = Container};
			return _ButtonBarController;
		}
		set { _ButtonBarController = value; }
	}
	private LabelNumberController _LabelNumberController;
	
	[Inject]
	public virtual LabelNumberController LabelNumberController
	{
		get
		{
			if (_LabelNumberController == null)
				_LabelNumberController = new LabelNumberController() { Container = Container};
			return _LabelNumberController;
		}
		set { _LabelNumberController = value; }
	}
	private ScrollBarVirtualController _ScrollBarVirtualController;
	
	[Inject]
	public virtual ScrollBarVirtualController ScrollBarVirtualController
	{
		get
		{
			if (_ScrollBarVirtualController == null)
				_ScrollBarVirtualController = new ScrollBarVirtualController() { Container = Container};
			return _ScrollBarVirtualController;
		}
		set { _ScrollBarVirtualController = value; }
	}
	private PopupManagerController _PopupManagerController;
	
	[Inject]
	public virtual PopupManagerController PopupManagerController
	{
		get
		{
			if (_PopupManagerController == null)
				_PopupManagerController = new PopupManagerController() { Container = Container};
			return _PopupManagerController;
		}
		set { _PopupManagerController = value; }
	}
	private PopupController _PopupController;
	
	[Inject]
	public virtual PopupController PopupController
	{
		get
		{
			if (_PopupController == null)
				_PopupController = new PopupController() { Container = Container};
			return _PopupController;
		}
		set { _PopupController = value; }
	}
	private PopupExitController _PopupExitController;
	
	[Inject]
	public virtual PopupExitController PopupExitController
	{
		get
		{
			if (_PopupExitController == null)
				_PopupExitController = new PopupExitController() { Container = Container};
			return _PopupExitController;
		}
		set { _PopupExitController = value; }
	}
	private PopupAlertController _PopupAlertController;
	
	[Inject]
	public virtual PopupAlertController PopupAlertController
	{
		get
		{
			if (_PopupAlertController == null)
				_PopupAlertController = new PopupAlertController() { Container = Container};
			return _PopupAlertController;
		}
		set { _PopupAlertController = value; }
	}
	private PopupAskingController _PopupAskingController;
	
	[Inject]
	public virtual PopupAskingController PopupAskingController
	{
		get
		{
			if (_PopupAskingController == null)
				_PopupAskingController = new PopupAskingController() { Container = Container};
			return _PopupAskingController;
		}
		set { _PopupAskingController = value; }
	}
	private PopupHeartsController _PopupHeartsController;
	
	[Inject]
	public virtual PopupHeartsController PopupHeartsController
	{
		get
		{
			if (_PopupHeartsController == null)
				_PopupHeartsController = new PopupHeartsController() { Container = Container};
			return _PopupHeartsController;
		}
		set { _PopupHeartsController = value; }
	}
	private PopupCoinsController _PopupCoinsController;
	
	[Inject]
	public virtual PopupCoinsController PopupCoinsController
	{
		get
		{
			if (_PopupCoinsController == null)
				_PopupCoinsController = new PopupCoinsController() { Container = Container};
			return _PopupCoinsController;
		}
		set { _PopupCoinsController = value; }
	}
	private PopupDiamondsController _PopupDiamondsController;
	
	[Inject]
	public virtual PopupDiamondsController PopupDiamondsController
	{
		get
		{
			if (_PopupDiamondsController == null)
				_PopupDiamondsController = new PopupDiamondsController() { Container = Container};
			return _PopupDiamondsController;
		}
		set { _PopupDiamondsController = value; }
	}
	private ItemCharacterController _ItemCharacterController;
	
	[Inject]
	public virtual ItemCharacterController ItemCharacterController
	{
		get
		{
			if (_ItemCharacterController == null)
				_ItemCharacterController = new ItemCharacterController() { Container = Container};
			return _ItemCharacterController;
		}
		set { _ItemCharacterController = value; }
	}
	private PopupCharactersController _PopupCharactersController;
	
	[Inject]
	public virtual PopupCharactersController PopupCharactersController
	{
		get
		{
			if (_PopupCharactersController == null)
				_PopupCharactersController = new PopupCharactersController() { Container = Container};
			return _PopupCharactersController;
		}
		set { _PopupCharactersController = value; }
	}
	private PopupVehiclesController _PopupVehiclesController;
	
	[Inject]
	public virtual PopupVehiclesController PopupVehiclesController
	{
		get
		{
			if (_PopupVehiclesController == null)
				_PopupVehiclesController = new PopupVehiclesController() { Container = Container};
			return _PopupVehiclesController;
		}
		set { _PopupVehiclesController = value; }
	}
	private PopupPetsController _PopupPetsController;
	
	[Inject]
	public virtual PopupPetsController PopupPetsController
	{
		get
		{
			if (_PopupPetsController == null)
				_PopupPetsController = new PopupPetsController() { Container = Container};
			return _PopupPetsController;
		}
		set { _PopupPetsController = value; }
	}
	private PopupUpgradeController _PopupUpgradeController;
	
	[Inject]
	public virtual PopupUpgradeController PopupUpgradeController
	{
		get
		{
			if (_PopupUpgradeController == null)
				_PopupUpgradeController = new PopupUpgradeController() { Container = Container};
			return _PopupUpgradeController;
		}
		set { _PopupUpgradeController = value; }
	}
	private PopupRedeemController _PopupRedeemController;
	
	[Inject]
	public virtual PopupRedeemController PopupRedeemController
	{
		get
		{
			if (_PopupRedeemController == null)
				_PopupRedeemController = new PopupRedeemController() { Container = Container};
			return _PopupRedeemController;
		}
		set { _PopupRedeemController = value; }
	}
	private AvatarController _AvatarController;
	
	[Inject]
	public virtual AvatarController AvatarController
	{
		get
		{
			if (_AvatarController == null)
				_AvatarController = new AvatarController() { Container = Container};
			return _AvatarController;
		}
		set { _AvatarController = value; }
	}
	private ItemPetController _ItemPetController;
	
	[Inject]
	public virtual ItemPetController ItemPetController
	{
		get
		{
			if (_ItemPetController == null)
				_ItemPetController = new ItemPetController() { Container = Container};
			return _ItemPetController;
		}
		set { _ItemPetController = value; }
	}
	private ItemPetSmallController _ItemPetSmallController;
	
	[Inject]
	public virtual ItemPetSmallController ItemPetSmallController
	{
		get
		{
			if (_ItemPetSmallController == null)
				_ItemPetSmallController = new ItemPetSmallController() { Container = Container};
			return _ItemPetSmallController;
		}
		set { _ItemPetSmallController = value; }
	}
	private PopupPetInfoController _PopupPetInfoController;
	
	[Inject]
	public virtual PopupPetInfoController PopupPetInfoController
	{
		get
		{
			if (_PopupPetInfoController == null)
				_PopupPetInfoController = new PopupPetInfoController() { Container = Container};
			return _PopupPetInfoController;
		}
		set { _PopupPetInfoController = value; }
	}
	private AvatarPetController _AvatarPetController;
	
	[Inject]
	public virtual AvatarPetController AvatarPetController
	{
		get
		{
			if (_AvatarPetController == null)
				_AvatarPetController = new AvatarPetController() { Container = Container};
			return _AvatarPetController;
		}
		set { _AvatarPetController = value; }
	}
	private PopupEndGameController _PopupEndGameController;
	
	[Inject]
	public virtual PopupEndGameController PopupEndGameController
	{
		get
		{
			if (_PopupEndGameController == null)
				_PopupEndGameController = new PopupEndGameController() { Container = Container};
			return _PopupEndGameController;
		}
		set { _PopupEndGameController = value; }
	}
	private VirtualInputController _VirtualInputController;
	
	[Inject]
	public virtual VirtualInputController VirtualInputController
	{
		get
		{
			if (_VirtualInputController == null)
				_VirtualInputController = new VirtualInputController() { Container = Container};
			return _VirtualInputController;
		}
		set { _VirtualInputController = value; }
	}
	private MagnetController _MagnetController;
	
	[Inject]
	public virtual MagnetController MagnetController
	{
		get
		{
			if (_MagnetController == null)
				_MagnetController = new MagnetController() { Container = Container};
			return _MagnetController;
		}
		set { _MagnetController = value; }
	}
	private BackgroundController _BackgroundController;
	
	[Inject]
	public virtual BackgroundController BackgroundController
	{
		get
		{
			if (_BackgroundController == null)
				_BackgroundController = new BackgroundController() { Container = Container};
			return _BackgroundController;
		}
		set { _BackgroundController = value; }
	}
	private TileMapBuilderController _TileMapBuilderController;
	
	[Inject]
	public virtual TileMapBuilderController TileMapBuilderController
	{
		get
		{
			if (_TileMapBuilderController == null)
				_TileMapBuilderController = new TileMapBuilderController() { Container = Container};
			return _TileMapBuilderController;
		}
		set { _TileMapBuilderController = value; }
	}
	#endregion

	#region Scene Information

    /// <summary>
    /// Settings used by Menu. GetMenuScenes reads the scene list from its _Scenes, and the object
    /// itself is handed to the main-menu scene manager inside the transition callback.
    /// </summary>
    public MainMenuSceneManagerSettings _MenuTransition = new MainMenuSceneManagerSettings();
    
    /// <summary>
    /// Counterpart used by Replay. Its _Scenes list the scenes loaded on replay, and the object
    /// becomes the new game-play scene manager's _GamePlaySceneManagerSettings.
    /// </summary>
    public GamePlaySceneManagerSettings _ReplayTransition = new GamePlaySceneManagerSettings();
    
    /// <summary>
    /// This scene's own settings. Replay writes _ReplayTransition into this field on the newly
    /// loaded GamePlaySceneManager, so a replayed scene holds the previous scene's replay settings
    /// here.
    /// </summary>
    public GamePlaySceneManagerSettings _GamePlaySceneManagerSettings = new GamePlaySceneManagerSettings();

	/// <summary>
	/// Wires everything in a fixed order: base setup first, then every registration, then
	/// InjectAll, then NormalRunController initializing the view model.
	/// </summary>
	public override void Setup()
	{

		base.Setup();

		// Each argument reads a lazy getter, so this block creates every instance not assigned
		// beforehand. Each one picks up Container as it is after base.Setup.
		Container.RegisterViewModel<NormalRunViewModel>(NormalRun, "NormalRun");
		Container.RegisterController<NormalRunController>(NormalRunController);
		Container.RegisterController<CharacterController>(CharacterController);
		Container.RegisterController<ItemInGameController>(ItemInGameController);
		Container.RegisterController<RoleObjectController>(RoleObjectController);
		Container.RegisterController<PopupLoadingController>(PopupLoadingController);
		Container.RegisterController<PopupPlayOnController>(PopupPlayOnController);
		Container.RegisterController<ItemFirstController>(ItemFirstController);
		Container.RegisterController<ButtonBarController>(ButtonBarController);
		Container.RegisterController<LabelNumberController>(LabelNumberController);
		Container.RegisterController<ScrollBarVirtualController>(ScrollBarVirtualController);
		Container.RegisterController<PopupManagerController>(PopupManagerController);
		Container.RegisterController<PopupController>(PopupController);
		Container.RegisterController<PopupExitController>(PopupExitController);
		Container.RegisterController<PopupAlertController>(PopupAlertController);
		Container.RegisterController<PopupAskingController>(PopupAskingController);
		Container.RegisterController<PopupHeartsController>(PopupHeartsController);
		Container.RegisterController<PopupCoinsController>(PopupCoinsController);
		Container.RegisterController<PopupDiamondsController>(PopupDiamondsController);
		Container.RegisterController<ItemCharacterController>(ItemCharacterController);
		Container.RegisterController<PopupCharactersController>(PopupCharactersController);
		Container.RegisterController<PopupVehiclesController>(PopupVehiclesController);
		Container.RegisterController<PopupPetsController>(PopupPetsController);
		Container.RegisterController<PopupUpgradeController>(PopupUpgradeController);
		Container.RegisterController<PopupRedeemController>(PopupRedeemController);
		Container.RegisterController<AvatarController>(AvatarController);
		Container.RegisterController<ItemPetController>(ItemPetController);
		Container.RegisterController<ItemPetSmallController>(ItemPetSmallController);
		Container.RegisterController<PopupPetInfoController>(PopupPetInfoController);
		Container.RegisterController<AvatarPetController>(AvatarPetController);
		Container.RegisterController<PopupEndGameController>(PopupEndGameController);
		Container.RegisterController<VirtualInputController>(VirtualInputController);
		Container.RegisterController<MagnetController>(MagnetController);
		Container.RegisterController<BackgroundController>(BackgroundController);
		Container.RegisterController<TileMapBuilderController>(TileMapBuilderController);
	
		// InjectAll runs after the last registration and before Initialize. The view model and all
		// controllers are therefore registered when injection runs, and injection has finished
		// before NormalRunController sets up NormalRun.
		Container.InjectAll();

		// NormalRun is the only view model this class builds and registers, so it is the only one
		// initialized here.
		NormalRunController.Initialize(NormalRun);

	}

	/// <summary>
	/// Hook with an empty body. It is called inside the Menu transition callback after the new
	/// main-menu scene manager has received _MenuTransition, so an override can work with the
	/// already configured scene manager.
	/// </summary>
	public virtual void MenuTransitionComplete(MainMenuSceneManager sceneManager)
	{
	}

	/// <summary>
	/// Overridable source of the scene names for the menu transition. A null _Scenes makes the
	/// ToArray call in Menu throw.
	/// </summary>
	public virtual IEnumerable<string> GetMenuScenes()
	{
		return _MenuTransition._Scenes;
	}

	public virtual void Menu()
	{
		// The callback takes the loaded MainMenuSceneManager. It copies the settings first and
		// runs the hook second, so the hook sees the new settings in place.
		GameManager.TransitionLevel<MainMenuSceneManager>(sceneManager =>
		{
			sceneManager._MainMenuSceneManagerSettings = _MenuTransition;
			this.MenuTransitionComplete(sceneManager);
		}, GetMenuScenes().ToArray());

	}

	/// <summary>
	/// Empty overridable hook for the replay path. It runs after the new GamePlaySceneManager has
	/// been given _ReplayTransition.
	/// </summary>
	public virtual void ReplayTransitionComplete(GamePlaySceneManager sceneManager)
	{
	}

	/// <summary>
	/// Overriding this changes which scenes Replay loads without touching _ReplayTransition itself.
	/// </summary>
	public virtual IEnumerable<string> GetReplayScenes()
	{
		return _ReplayTransition._Scenes;
	}

	public virtual void Replay()
	{
		// Same steps as Menu, but the target is GamePlaySceneManager, so a replay loads a
		// game-play scene manager rather than the menu.
		GameManager.TransitionLevel<GamePlaySceneManager>(sceneManager =>
		{
			sceneManager._GamePlaySceneManagerSettings = _ReplayTransition;
			this.ReplayTransitionComplete(sceneManager);
		}, GetReplayScenes().ToArray());

	}

	#endregion


	/// <summary>
	/// Reads NormalRun through its lazy getter. If Setup has not run first, this builds a view
	/// model that was never registered or initialized.
	/// </summary>
	public override void Initialize()
	{
		base.Initialize();

		// The command's argument is ignored, and each Menu or Replay signal starts a full scene
		// transition. Both subscriptions are passed to DisposeWith together with this component's
		// gameObject.
		NormalRun.Menu.Subscribe(_ => this.Menu()).DisposeWith(this.gameObject);
		NormalRun.Replay.Subscribe(_ => this.Replay()).DisposeWith(this.gameObject);
	}
}
