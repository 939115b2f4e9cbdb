/*
 * Runs an endless level. Awake picks a random map and its backgrounds. Start resets the pools and
 * calls LoadNextMap every frame until all map parts are loaded; then OnLoadMapDone spawns the
 * first tile, whose build callback starts the character and closes the loading popup. After that,
 * Update scrolls the camera, turns its x position into distance, spawns a new 64-unit tile
 * whenever the camera comes within one tile of the last one, and ends the game when the camera
 * gets more than 6 units ahead of the character.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using System.Globalization;

public class NormalRunView : NormalRunViewViewBase
{
    public static NormalRunView Instance;

    #region Bindings
    public override void ReviveExecuted()
    {
        base.ReviveExecuted();
        ExecuteCommand(NormalRun.PopupPlayOn.Close);
    }

    public override void StateChanged(Invert.StateMachine.State value)
    {
        base.StateChanged(value);
    }

    public Text _TextBonus;
    public Text _TextDistance;

    public override void OnInitMap()
    {
        base.OnInitMap();
    }

    public override void OnRunning()
    {
        base.OnRunning();
    }

    public override void OnPauseGame()
    {
        base.OnPauseGame();
    }

    /// <summary>
    /// Stops the character in place and opens the revive popup; ReviveExecuted closes it again.
    /// </summary>
    public override void OnEndGame()
    {
        base.OnEndGame();
        NormalRun.Character.GravityScale = 0;
        NormalRun.Character.MovementIntention = MovementIntention.Stop;

        ExecuteCommand(NormalRun.PopupPlayOn.Open);
        STSound.Instance.Play_r_ch_die();
    }

    protected override Vector3 CalculateCamPos()
    {
        return TransCam.position;
    }

    
    #endregion

    #region Bindings NormalRun
    public override void BonusChanged(int value)
    {
        base.BonusChanged(value);
        _TextBonus.text = value.ToString(CultureInfo.InvariantCulture);
    }
    public override void DistanceChanged(int value)
    {
        base.DistanceChanged(value);
        _TextDistance.text = value.ToString(CultureInfo.InvariantCulture);
    }

    public override ViewBase CreateItemsView(ItemInGameViewModel item)
    {
        return base.CreateItemsView(item);
    }

    public override void ItemsAdded(ViewBase item)
    {
        base.ItemsAdded(item);
    }

    public override void ItemsRemoved(ViewBase item)
    {
        base.ItemsRemoved(item);
    }

    #region Gen Map
    private ObjectPool _tilePool;

    /// <summary>
    /// Each tile is spawned at _lastPosition and given the next part index. The position then moves
    /// 64 units right, so tiles sit end to end.
    /// </summary>
    public override void GenMapExecuted()
    {
        base.GenMapExecuted();

        var newTile = _tilePool.Spawn(_lastPosition, Quaternion.identity);
        if (newTile == null)
        {
            return;
        }

        var view = newTile.GetComponent<TileMapBuilderView>();
        if (view == null)
        {
            return;
        }

        view.BuildDoneCallBack = OnBuildDone;
        view.TileMapBuilder.MapId = NormalRun.MapId;
        view.TileMapBuilder.Index = _indexMap;
        view.TileMapBuilder.Speed = NormalRun.SpeedBuild;
        view.BuildExecuted();

        _indexMap++;
        _lastPosition.x += 64f;
    }

    public Transform TransCam;
    private Vector3 _lastPosition;

    public override void Update()
    {
        base.Update();

        // Nothing moves or ends while the first tiles are still loading or building.
        if (_isBuilding)
        {
            return;
        }

        if (NormalRun.State is Running)
        {
            if (TransCam == null)
            {
                return;
            }

            TransCam.Translate(NormalRun.Speed * Time.deltaTime);
            var pos = TransCam.position;
            // Distance counts half units. For example, camera x 12.3 gives round(24.6) = 25.
            NormalRun.Distance = Mathf.RoundToInt(pos.x * 2);

            // For example, a last tile at x 128 with the camera at 70 leaves a gap of 58, which is
            // under 64. A tile is then added at 128, and the next one will go at 192.
            if (_lastPosition.x - pos.x < 64f && !_isBuilding)
            {
                GenMapExecuted();
            }
        }

        if (NormalRun.State is EndGame) return;

        // This check runs in every state except EndGame. Falling more than 6 units behind the
        // camera therefore ends the run only once.
        if (NormalRun.CamPos.x - NormalRun.Character.Pos.x > 6f)
        {
            ExecuteEnd();
        }
    }
    #endregion
    #endregion

    private IDisposable _dispoLoadMap;
    private int _indexMap = 1;
    private bool _isBuilding;
    private bool _isLoading;
    private GameObject _ObjBg1;
    private GameObject _ObjBg2;

    public override void Awake()
    {
        base.Awake();
        Instance = this;

        // Integer Random.Range excludes the upper bound, so the map id is 1 to 4. The id also
        // names the background prefabs MapBG<id>0 and MapBG<id>1.
        NormalRun.MapId = UnityEngine.Random.Range(1, 5);

        ExecuteCommand(NormalRun.PopupLoading.Open);
        STSound.Instance.PlayList_bgm__random();

        if (_ObjBg1 != null)
        {
            Destroy(_ObjBg1);
            Destroy(_ObjBg2);
        }

        var bg1 = Resources.Load("Prefabs/Backgrounds/MapBG" + NormalRun.MapId.ToString() + "0");
        var bg2 = Resources.Load("Prefabs/Backgrounds/MapBG" + NormalRun.MapId.ToString() + "1");

        _ObjBg1 = Instantiate(bg1) as GameObject;
        if (_ObjBg1 != null)
        {
            // Only the first background follows the camera as its child; the second stays fixed in
            // the world.
            _ObjBg1.transform.SetParent(TransCam);
            _ObjBg1.transform.localScale = Vector3.one;
        }
        _ObjBg2 = Instantiate(bg2) as GameObject;
        if (_ObjBg2 != null)
        {
            _ObjBg2.transform.localScale = Vector3.one;
        }
    }

    public override void Start()
    {
        base.Start();
        ExecuteStartOver();
        ExecuteCommand(NormalRun.PopupPlayOn.Close);

        var cam = FindObjectOfType<Camera>();               

        // init ObjectPool
        ObjectPoolManager.Instance.Clear();
        ObjectPoolsInitializers.Instance.InitializeObjectPools();
        _indexMap = 1;

        // The first tile is placed at the world point under the screen's bottom-left corner, 20
        // units from the camera.
        _lastPosition = cam.ScreenToWorldPoint(new Vector3(0, 0, 20));
        _tilePool = ObjectPoolManager.Instance.GetPool(PoolType.TileMapBuilder);

        _dispoLoadMap = Observable.EveryUpdate().Subscribe((_) =>
        {
            LoadNextMap();
        });

        // Keeps Update idle until OnBuildFirstDone clears this flag.
        _isBuilding = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (_dispoLoadMap == null)
        {
            return;
        }
        _dispoLoadMap.Dispose();
    }

    /// <summary>
    /// Requests one map part at a time. _isLoading blocks new requests until OnLoadDone runs, and
    /// parts 1 to NumPart load in order. After the last part, it resets the index to 1, stops the
    /// per-frame polling and builds the first tile.
    /// </summary>
    private void LoadNextMap()
    {
        if (_isLoading) return;

        if (_indexMap <= NormalRun.NumPart)
        {
            _isLoading = true;
            MapDataLoader.Instance.LoadAsync(NormalRun.MapId, _indexMap, OnLoadDone);
            _indexMap++;
        }
        else
        {
            if (_dispoLoadMap != null)
            {
                _indexMap = 1;
                NormalRun.SpeedBuild = 2;
                _dispoLoadMap.Dispose();
                OnLoadMapDone();
            }
        }
    }

    public void OnLoadMapDone()
    {
        NormalRun.SpeedBuild = 10;
        var newTile = _tilePool.Spawn(_lastPosition, Quaternion.identity);
        if (newTile == null)
        {
            return;
        }
        var view = newTile.GetComponent<TileMapBuilderView>();
        if (view == null)
        {
            return;
        }
        view.BuildDoneCallBack = OnBuildFirstDone;
        view.TileMapBuilder.MapId = NormalRun.MapId;
        view.TileMapBuilder.Index = _indexMap;
        view.TileMapBuilder.Speed = NormalRun.SpeedBuild;
        view.BuildExecuted();

        _indexMap++;
        _lastPosition.x += 64f;
    }

    public void OnBuildFirstDone()
    {        
        NormalRun.Character.GravityScale = 4.5f;
        NormalRun.Character.MovementIntention = MovementIntention.Right;

        _isBuilding = false;
        ExecuteInit();
        ExecuteCommand(NormalRun.PopupLoading.Close);

        // Owned props are applied at the start. Id 4 sets the character's Sheild flag. Id 5 is
        // also set as the active first item. Any other owned prop is marked inactive and unused.
        foreach (var item in NormalRun.Items)
        {
            if (StPropTable.Instance.HasProp(item.Id))
            {
                switch (item.Id)
                {
                    case 4:
                        NormalRun.Character.Sheild = true;
                        item.IsUsing = true;
                        item.Active = true;
                        break;

                    case 5:
                        item.Active = true;
                        item.IsUsing = true;
                        NormalRun.ItemFirst.Id = 5;
                        NormalRun.ItemFirst.Active = true;
                        break;

                    default:
                        item.IsUsing = false;
                        item.Active = false;
                        break;
                }
            }
        }
    }

    public void OnBuildDone()
    {

    }

    public void OnLoadDone()
    {
        _isLoading = false;
    }
}
