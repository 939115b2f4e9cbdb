// Stand-in for the uFrame 1.x runtime (views, view bindings, editor attributes), written for this project.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UniRx;
using UnityEngine;

/// <summary>
/// The name given to this attribute and to the three below is discarded in this stub, so nothing
/// can be read back from them, whereas the uFrame attributes keep the name they are given.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
public class DiagramInfoAttribute : System.Attribute { public DiagramInfoAttribute(string diagramName) { } }

[System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property, AllowMultiple = true)]
public class UFGroupAttribute : System.Attribute { public UFGroupAttribute(string name) { } }

[System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property, AllowMultiple = true)]
public class UFToggleGroupAttribute : System.Attribute { public UFToggleGroupAttribute(string name) { } }

[System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property, AllowMultiple = true)]
public class UFRequireInstanceMethodAttribute : System.Attribute { public UFRequireInstanceMethodAttribute(string methodName) { } }

public enum CollisionEventType { Enter }

public abstract class ViewBase : MonoBehaviour
{
    // Runtime state is kept outside the component's fields, so a clone made by Instantiate starts unbound and
    // without a view model, as in Unity.
    sealed class Runtime
    {
        public ViewModel Model; public bool Bound, Creating;
        public readonly List<System.IDisposable> Bindings = new List<System.IDisposable>();
        public readonly UFObservers<Unit> Updates = new UFObservers<Unit>();
    }
    static readonly ConditionalWeakTable<ViewBase, Runtime> States = new ConditionalWeakTable<ViewBase, Runtime>();
    Runtime State { get { return States.GetValue(this, _ => new Runtime()); } }

    public abstract System.Type ViewModelType { get; }
    public virtual string DefaultIdentifier { get { return null; } }
    public abstract ViewModel CreateModel();
    protected abstract void InitializeViewModel(ViewModel viewModel);

    // Created on first need (other views read it inside their InitializeViewModel).
    public ViewModel ViewModelObject
    {
        get
        {
            var s = State;
            if (s.Model == null && !s.Creating)
            {
                s.Creating = true;
                try
                {
                    SceneManager.PrepareActiveScene();
                    var vm = CreateModel();
                    if (vm != null) s.Model = vm;
                }
                finally { s.Creating = false; }
            }
            return s.Model;
        }
        set { State.Model = value; }
    }

    // The view model registered under DefaultIdentifier, else a new one from the controller; then the
    // inspector values are copied into it.
    public ViewModel RequestViewModel(Controller controller)
    {
        var vm = string.IsNullOrEmpty(DefaultIdentifier) ? null : GameManager.Container.ResolveViewModel(DefaultIdentifier);
        if (vm == null && controller != null) vm = controller.Create();
        if (vm == null) return null;
        State.Model = vm;
        InitializeViewModel(vm);
        return vm;
    }

    internal void EnsureBound()
    {
        var s = State;
        if (s.Bound || ViewModelObject == null) return;
        s.Bound = true;
        Bind();
    }

    internal void AddBinding(System.IDisposable d) { if (d != null) State.Bindings.Add(d); }

    public virtual void Bind() { }
    public virtual void Awake() { }
    public virtual void OnEnable() { }
    public virtual void Start() { EnsureBound(); }
    public virtual void Update() { State.Updates.Notify(Unit.Default); }

    public virtual void OnDestroy()
    {
        var s = State;
        s.Updates.Clear();
        var bindings = s.Bindings.ToArray();
        s.Bindings.Clear();
        foreach (var d in bindings) d.Dispose();
    }

    public void ExecuteCommand(ICommand command) { command.Execute(); }

    // Ticks from this view's Update, each frame while it lives and is active.
    public IObservable<Unit> UpdateAsObservable() { return new UpdateSource(this); }

    sealed class UpdateSource : IObservable<Unit>
    {
        readonly ViewBase _view;
        public UpdateSource(ViewBase view) { _view = view; }
        public System.IDisposable Subscribe(IObserver<Unit> observer) { return _view.State.Updates.Add(observer); }
    }

    // The prefab Resources/<view model type name without "ViewModel">, cloned and given the view model.
    public ViewBase InstantiateView(ViewModel viewModel)
    {
        if (viewModel == null) return null;
        var name = viewModel.GetType().Name;
        if (name.EndsWith("ViewModel")) name = name.Substring(0, name.Length - "ViewModel".Length);
        var prefab = Resources.Load<GameObject>(name);
        if (prefab == null) return null;
        var go = Object.Instantiate(prefab) as GameObject;
        var view = go == null ? null : go.GetComponent<ViewBase>();
        if (view == null) return null;
        view.ViewModelObject = viewModel;
        return view;
    }
}

// Disposes what was tied to a GameObject when it is destroyed.
sealed class UFDisposeOnDestroy : MonoBehaviour
{
    [System.NonSerialized] public List<System.IDisposable> Items = new List<System.IDisposable>();
    void OnDestroy() { var items = Items.ToArray(); Items.Clear(); foreach (var d in items) d.Dispose(); }
}

sealed class UFTrigger2D : MonoBehaviour
{
    [System.NonSerialized] public System.Action<Collider2D> Enter;
    void OnTriggerEnter2D(Collider2D other) { if (Enter != null) Enter(other); }
}

public static class ViewBindings
{
    // The handler runs at once with the current value, then on every change, until the view is destroyed.
    public static System.IDisposable BindProperty<T>(ViewBase view, P<T> property, System.Action<T> handler, bool onlyWhenChanged = true)
    {
        handler(property.Value);
        var d = property.Subscribe(new UFObserver<T>(v => { if (!onlyWhenChanged || property.Changed(v)) handler(v); }));
        view.AddBinding(d);
        return d;
    }

    public static System.IDisposable BindCommandExecuted(ViewBase view, ICommand command, System.Action handler)
    {
        var d = command.Subscribe(new UFObserver<Unit>(_ => handler()));
        view.AddBinding(d);
        return d;
    }

    // One child view per collection item. With viewFirst the views already under parent are taken first: their
    // view models join the collection. Items without a view get one from create; removing an item destroys it.
    public static void BindToViewCollection<T>(ViewBase view, ModelCollection<T> collection, System.Func<ViewModel, ViewBase> create,
        System.Action<ViewBase> added, System.Action<ViewBase> removed, Transform parent, bool viewFirst) where T : ViewModel
    {
        var views = new Dictionary<ViewModel, ViewBase>();
        if (viewFirst && parent != null)
        {
            foreach (var child in parent.Cast<Transform>().ToList())
            {
                var childView = child.GetComponent<ViewBase>();
                var vm = childView == null ? null : childView.ViewModelObject as T;
                if (vm == null || views.ContainsKey(vm)) continue;
                views[vm] = childView;
                if (!collection.Contains(vm)) collection.Add(vm);
                childView.EnsureBound();
                if (added != null) added(childView);
            }
        }
        System.Action<ViewModel> addView = item =>
        {
            if (item == null || views.ContainsKey(item) || create == null) return;
            var v = create(item);
            if (v == null) return;
            if (parent != null) v.transform.SetParent(parent);
            views[item] = v;
            v.EnsureBound();
            if (added != null) added(v);
        };
        System.Action<ViewModel> removeView = item =>
        {
            ViewBase v;
            if (item == null || !views.TryGetValue(item, out v)) return;
            views.Remove(item);
            if (removed != null) removed(v);
            if (v != null) Object.Destroy(v.gameObject);
        };
        foreach (var item in collection.ToList()) addView(item);
        NotifyCollectionChangedEventHandler onChanged = args =>
        {
            switch (args.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (var item in args.NewItems) addView(item as ViewModel);
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (var item in args.OldItems) removeView(item as ViewModel);
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    foreach (var item in views.Keys.Where(k => !collection.Contains((T)k)).ToList()) removeView(item);
                    break;
            }
        };
        collection.CollectionChanged += onChanged;
        view.AddBinding(new UFDisposer(() => collection.CollectionChanged -= onChanged));
    }

    public static System.IDisposable DisposeWhenChanged<T>(this System.IDisposable disposable, P<T> property, bool onlyWhenChanged = true)
    {
        System.IDisposable watch = null;
        watch = property.Subscribe(new UFObserver<T>(v => { if (onlyWhenChanged && !property.Changed(v)) return; watch.Dispose(); disposable.Dispose(); }));
        return disposable;
    }

    public static System.IDisposable DisposeWith(this System.IDisposable disposable, GameObject gameObject)
    {
        var holder = gameObject.GetComponent<UFDisposeOnDestroy>();
        if (holder == null) holder = gameObject.AddComponent<UFDisposeOnDestroy>();
        holder.Items.Add(disposable);
        return disposable;
    }

    public static System.IDisposable DisposeWith(this System.IDisposable disposable, ViewBase view)
    {
        view.AddBinding(disposable);
        return disposable;
    }

    // Calls the action with the other collider's view of type T when it enters this view's trigger.
    public static System.IDisposable BindViewTrigger2DWith<T>(this ViewBase view, CollisionEventType eventType, System.Action<T> action) where T : ViewBase
    {
        var trigger = view.gameObject.AddComponent<UFTrigger2D>();
        trigger.Enter = other =>
        {
            var target = other == null ? null : other.GetComponent<T>();
            if (target != null) action(target);
        };
        var d = new UFDisposer(() => trigger.Enter = null);
        view.AddBinding(d);
        return d;
    }
}
