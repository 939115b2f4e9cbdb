// The gameplay scene as its Unity scene file would hold it, built in code: objects, views, inspector values, pool prefabs.
using EngineStandIn;
using UnityEngine;
using static MainMenuScene;

public static class GamePlayScene
{
    public static void Build()
    {
        var manager = new GameObject("_GamePlaySceneManager").AddComponent<GamePlaySceneManager>();
        // Transitions and settings take scene names as string arrays. The menu transition points
        // at the main-menu scene name declared in MainMenuScene.
        manager._MenuTransition._Scenes = new[] { MainMenuScene.Name };
        // The chained assignment gives the replay transition and the manager settings one shared
        // array, so writing an element through either one changes both. Replay leads back into
        // this same gameplay scene.
        manager._ReplayTransition._Scenes = manager._GamePlaySceneManagerSettings._Scenes = new[] { GamePlayName };
        var cam = Add<Camera>("Main Camera", null).transform;
        // The camera is set back to z = -10, in front of the runner at z = 0 and the backgrounds
        // at z = 10.
        cam.position = new Vector3(0, 0, -10);
        BuildPools();
        // Two background views stand side by side: i = 0 sits at x = 0 and i = 1 at x = 20. That
        // is one _Distance apart, and _NumX matches the count of 2.
        for (int i = 0; i < 2; i++)
        {
            var bg = Add<BackgroundView>("Background" + (i + 1), null);
            bg._Distance = 20;
            bg._NumX = 2;
            bg.transform.position = new Vector3(20 * i, 0, 10);
        }
        var canvas = Go("Canvas", null).transform;
        var run = Add<NormalRunView>("NormalRun", canvas);
        var t = run.transform;
        run.TransCam = cam;
        run._NumPart = 2;
        // This is the same speed vector the runner gets in BuildCharacter. The two values are set
        // separately, so change them together.
        run._Speed = new Vector3(5, 0, 0);
        run._SpeedBuild = 2;
        run._TextDistance = Txt("Distance", t);
        run._TextBonus = Txt("Bonus", t);
        run._ItemsContainer = Go("Items", t).transform;
        run._ItemsSceneFirst = true;
        // Ids 1 to 5 are the ids the mini shop gives its five coin-priced props in
        // MainMenuScene.BuildMiniShop. These pre-placed views sit in the container that is marked
        // scene-first.
        for (int id = 1; id <= 5; id++)
        {
            var item = Add<ItemInGameView>("ItemInGame" + id, run._ItemsContainer);
            item._Id = id;
            item._ImageIcon = Img("Icon", item.transform);
        }
        var first = Add<ItemFirstView>("ItemFirst", canvas);
        first._ImageBackground = Img("Background", first.transform);
        // The icon uses the item5 art, which is the same sprite the mini shop puts on its fifth
        // item.
        first._ImageIcon = Img("Icon", first.transform, "item5");
        first._ImageFill = Img("Fill", first.transform);
        run._ItemFirst = first;
        // The VirtualInputs container is made under the canvas and handed in, so the buttons live
        // in the UI. The character object itself stays at the scene root.
        run._Character = BuildCharacter(Go("VirtualInputs", canvas).transform);

        var c = PopupManager(canvas)._PopupsContainer;
        var loading = Popup<PopupLoadingView>(c, PopupType.Loading);
        loading._TextTips = Txt("Loading Tip", loading.transform);
        run._PopupLoading = loading;
        var playOn = Popup<PopupPlayOnView>(c, PopupType.PlayOn);
        playOn._ImageRevive = Img("Revive", playOn.transform);
        Txt("PlayOn Title", playOn.transform, "Play on? Revive: 20 diamonds");
        run._PopupPlayOn = playOn;
        var end = Popup<PopupEndGameView>(c, PopupType.EndGame);
        t = end.transform;
        end._CurScore = Label("Score", t);
        end._Avatar = Add<AvatarView>("ResultAvatar", t);
        end._AvatarPet = PetAvatar("ResultPet", t);
        end._TextDistance = Txt("Result Distance", t);
        end._TextBonus = Txt("Result Bonus", t);
        end._TextBestScore = Txt("Best Score", t);
        end._TextCoin = Txt("Coins Won", t);
        var exit = Popup<PopupExitView>(c, PopupType.Exit);
        Txt("Exit Title", exit.transform, "Back to the menu?");
        // All four popups start hidden. The alert is built just after and is not in this list, so
        // it is left active.
        foreach (PopupView p in new PopupView[] { loading, playOn, end, exit }) p.gameObject.SetActive(false);
        Alert(c);
        // The object holding RunShown writes the run's status line whenever that line changes.
        Go("~RunShown", null).AddComponent<RunShown>();
    }

    // The runner: body and collider, its art (loaded by the view), magnet, shield and flight effects; its two buttons.
    static CharacterAvatarView BuildCharacter(Transform inputs)
    {
        var go = Go("Character", null);
        go.transform.position = new Vector3(-2, 0, 0);
        go.AddComponent<Rigidbody2D>();
        var box = go.AddComponent<BoxCollider2D>();
        // The body collider starts with the size and centre the view defines for the not-jumping
        // pose.
        box.size = CharacterAvatarView.SizeNoJump;
        box.center = CharacterAvatarView.CenterNoJump;
        var view = go.AddComponent<CharacterAvatarView>();
        view._JumpPosible = 3;
        view._Speed = new Vector3(5, 0, 0);
        var magnet = Add<MagnetView>("Magnet", go.transform);
        // An 8 by 6 trigger box on the magnet child detects overlaps without pushing anything.
        var reach = magnet.gameObject.AddComponent<BoxCollider2D>();
        reach.isTrigger = true;
        reach.size = new Vector2(8, 6);
        view._Magnet = magnet;
        view._SheildObj = Go("Shield", go.transform);
        view._FlyingObj = Go("Flying", go.transform);
        view._VirtualInputsContainer = inputs;
        view._VirtualInputsSceneFirst = true;
        // Index 0 slides while held; index 1 jumps on each press and lets go by itself.
        string[] names = { "VirtualInputSlide", "VirtualInputJump" };
        for (int i = 0; i < 2; i++)
        {
            var input = Add<VirtualInputView>(names[i], inputs);
            // This gives 0 for the slide button and 100 for the jump button. The 100 is the
            // release delay that lets the jump button let go by itself.
            input._TimeRelease = i * 100;
            input._ImageButton = Img("Button", input.transform);
            input._ImageIcon = Img("Icon", input.transform);
            // The normal and pressed sprites are one and the same blank art.
            input._SpriteNormal = input._SpritePress = Art("blank");
        }
        return view;
    }

    // Pool prefabs, each on the layer ObjectRecycle maps back to its pool.
    static void BuildPools()
    {
        var pools = Add<ObjectPoolsInitializers>("ObjectPools", null);
        // Layers by pool are builder 9, tile 8, role 10, land 11 and tarp 14. Keep each number in
        // step with how ObjectRecycle maps layers to pools.
        pools.tileBuilder = Prefab("TileMapBuilder", 9, typeof(TileMapBuilderView));
        pools.tileObject = Prefab("TileObject", 8, typeof(SpriteRenderer));
        pools.roleObject = Prefab("RoleObject", 10, typeof(SpriteRenderer), typeof(TileInfo), typeof(BoxCollider2D));
        pools.landObject = Prefab("LandObject", 11, typeof(BoxCollider2D));
        pools.tarpObject = Prefab("TarpObject", 14, typeof(SpriteRenderer), typeof(TileInfo), typeof(BoxCollider2D));
        // The role prefab's collider becomes a trigger (the variable calls it coin), while the
        // tarp collider stays solid.
        var coin = pools.roleObject.GetComponent<BoxCollider2D>();
        coin.isTrigger = true;
        foreach (var b in new[] { coin, pools.tarpObject.GetComponent<BoxCollider2D>() })
        {
            // A 0.64 square centred at (0.32, -0.32) spans x 0 to 0.64 and y -0.64 to 0 from the
            // object's origin. The box therefore hangs right and down from the pivot.
            b.size = new Vector2(0.64f, 0.64f);
            b.center = new Vector2(0.32f, -0.32f);
        }
        // These are the pool counts, for example 100 tile objects against 2 tile builders.
        pools.tileBuilderPoolSize = 2;
        pools.tileObjectPoolSize = 100;
        pools.roleObjectPoolSize = 30;
        pools.landObjectPoolSize = 4;
        pools.tarpObjectPoolSize = 2;
    }

    static GameObject Prefab(string name, int layer, params System.Type[] components)
    {
        // The layer is set on the new object before it is handed to Engine.Prefab.
        var go = Engine.Prefab(new GameObject(name) { layer = layer });
        foreach (var type in components) go.AddComponent(type);
        // Every prefab gets ObjectRecycle, added after its listed components.
        go.AddComponent<ObjectRecycle>();
        return go;
    }
}

// The screen's stand-in for what the run shows as pictures: the run's state, the runner's animation and effects.
sealed class RunShown : MonoBehaviour
{
    /// <summary>
    /// This holds the last line written. A new line is printed only when it differs from this one.
    /// </summary>
    string _shown;

    void LateUpdate()
    {
        var run = NormalRunView.Instance;
        var runner = CharacterAvatarView.Instance;
        // Nothing is written until both view singletons, the run model and the character model all
        // exist.
        if (run == null || runner == null || run.NormalRun == null || runner.Character == null) return;
        var c = runner.Character;
        // Only the first Animator among the runner's children is reported, and a null state shows
        // as "-".
        var art = runner.GetComponentsInChildren<Animator>();
        // Example: run state S, timeScale 0, animator state J, JumpPerformed 2, flying and
        // shielded gives "Run: S (time stopped), runner J (jump 2), flying, shield".
        string shown = "Run: " + run.NormalRun.State.Name + (Time.timeScale == 0 ? " (time stopped)" : "")
            + ", runner " + (art.Length > 0 ? art[0].CurrentState ?? "-" : "-") + (c.JumpPerformed > 0 ? " (jump " + c.JumpPerformed + ")" : "")
            + (c.Flying ? ", flying" : "") + (c.Magnet != null && c.Magnet.IsMagnet ? ", magnet" : "") + (c.Sheild ? ", shield" : "");
        // The assignment inside the call stores and prints the new line in one step, so an
        // unchanged frame prints nothing.
        if (shown != _shown) Engine.Out.WriteLine(_shown = shown);
    }
}
