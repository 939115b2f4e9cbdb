// Stand-in for the uFrame 1.x runtime (container, injection, scene managers, level transitions), written for this project.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public delegate void UpdateProgressDelegate(string message, float progress);

[System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
public class InjectAttribute : System.Attribute
{
    public InjectAttribute() { }
    public InjectAttribute(string name) { Name = name; }
    public string Name { get; private set; }
}

public interface IGameContainer
{
    void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel;
    void RegisterController<T>(T controller) where T : Controller;
    T Resolve<T>();
    ViewModel ResolveViewModel(string name);
    void InjectAll();
}

public class GameContainer : IGameContainer
{
    readonly Dictionary<System.Type, object> _byType = new Dictionary<System.Type, object>();
    readonly Dictionary<string, ViewModel> _byName = new Dictionary<string, ViewModel>();
    readonly List<object> _all = new List<object>();

    void Add(System.Type type, object instance)
    {
        if (instance == null) return;
        _byType[type] = instance;
        if (!_all.Contains(instance)) _all.Add(instance);
    }

    public void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel
    {
        if (name != null) _byName[name] = viewModel;
        Add(typeof(T), viewModel);
    }

    public void RegisterController<T>(T controller) where T : Controller { Add(typeof(T), controller); }

    public T Resolve<T>() { var o = Find(typeof(T)); return o == null ? default(T) : (T)o; }

    public ViewModel ResolveViewModel(string name)
    {
        ViewModel vm;
        return name != null && _byName.TryGetValue(name, out vm) ? vm : null;
    }

    object Find(System.Type type)
    {
        object o;
        if (_byType.TryGetValue(type, out o)) return o;
        return _all.FirstOrDefault(type.IsInstanceOfType);
    }

    // Fills [Inject] (by property type) and [Inject("name")] (view model under that name) on every registered
    // object; what cannot be resolved is left as it is.
    public void InjectAll()
    {
        foreach (var target in _all.ToArray())
        {
            foreach (var p in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                var attr = (InjectAttribute)System.Attribute.GetCustomAttribute(p, typeof(InjectAttribute), true);
                if (attr == null) continue;
                var value = attr.Name != null ? ResolveViewModel(attr.Name) : Find(p.PropertyType);
                if (value != null && p.PropertyType.IsInstanceOfType(value)) p.SetValue(target, value);
            }
        }
    }
}

public static class GameManager
{
    static IGameContainer _container;
    public static IGameContainer Container
    {
        get { if (_container == null) _container = new GameContainer(); return _container; }
        set { _container = value; }
    }

    public static SceneManager ActiveSceneManager { get; set; }

    // Runs at the start of the next frame, so the tap that asked for it finishes on the old scene first.
    public static void TransitionLevel<T>(System.Action<T> setup, params string[] levels) where T : SceneManager
    {
        EngineStandIn.Engine.Defer(() =>
        {
            if (ActiveSceneManager != null) ActiveSceneManager.Unload();
            ActiveSceneManager = null;
            for (var i = 0; levels != null && i < levels.Length; i++) EngineStandIn.Engine.LoadScene(levels[i], i > 0);
            var sm = Object.FindObjectOfType<T>();
            if (sm == null) return;
            sm.EnterScene();
            if (setup != null) setup(sm);
            sm.FinishLoading();
        });
    }
}

public class SceneManager : MonoBehaviour
{
    [System.NonSerialized] bool _entered, _loaded;

    public IGameContainer Container { get { return GameManager.Container; } }

    // The scene's views may read their view models in Awake, so a scene manager sets its scene up (OnLoading,
    // Setup) as soon as it awakes, or when the first view asks for a model, whichever comes first.
    void Awake() { EnterScene(); }

    // A scene loaded without TransitionLevel (Application.LoadLevel) finishes loading here.
    void Start() { FinishLoading(); }

    internal static void PrepareActiveScene()
    {
        var sm = Object.FindObjectOfType<SceneManager>();
        if (sm != null) sm.EnterScene();
    }

    internal void EnterScene()
    {
        if (_entered) return;
        _entered = true;
        GameManager.ActiveSceneManager = this;
        OnLoading();
        Setup();
    }

    internal void FinishLoading()
    {
        if (_loaded) return;
        EnterScene();
        _loaded = true;
        Run(Load((message, progress) => { }));
        OnLoaded();
        Initialize();
    }

    static void Run(IEnumerator routine)
    {
        while (routine != null && routine.MoveNext())
        {
            var nested = routine.Current as IEnumerator;
            if (nested != null) Run(nested);
        }
    }

    public virtual void OnLoading() { }
    public virtual void Setup() { GameManager.Container = new GameContainer(); }
    public virtual IEnumerator Load(UpdateProgressDelegate progress) { yield break; }
    public virtual void OnLoaded() { }
    public virtual void Initialize() { }
    public virtual void Unload() { }

    public T CreateInstanceViewModel<T>(Controller controller, string identifier) where T : ViewModel
    {
        return (T)controller.CreateEmpty();
    }
}
