// Stand-in for the uFrame 1.x runtime (view models, controllers, properties, commands), written for this project.
using System.Collections.Generic;
using UniRx;

public delegate void NotifyCollectionChangedEventHandler(System.Collections.Specialized.NotifyCollectionChangedEventArgs args);

public interface IObservableProperty { string PropertyName { get; } ViewModel Owner { get; } }

public interface ICommand : IObservable<Unit> { void Execute(); }

public interface ISerializerStream
{
    bool DeepSerialize { get; }
    void SerializeInt(string name, int value); int DeserializeInt(string name);
    void SerializeBool(string name, bool value); bool DeserializeBool(string name);
    void SerializeFloat(string name, float value); float DeserializeFloat(string name);
    void SerializeString(string name, string value); string DeserializeString(string name);
    void SerializeObject(string name, ViewModel value); T DeserializeObject<T>(string name);
}

public class ViewModelPropertyInfo
{
    public readonly IObservableProperty Property; public readonly bool IsElement, IsCollection, IsEnum, IsComputed;
    public ViewModelPropertyInfo(IObservableProperty property, bool isElement, bool isCollection, bool isEnum, bool isComputed)
    { Property = property; IsElement = isElement; IsCollection = isCollection; IsEnum = isEnum; IsComputed = isComputed; }
}

public class ViewModelCommandInfo
{
    public readonly string Name; public readonly ICommand Command;
    public System.Type ParameterType { get; set; }
    public ViewModelCommandInfo(string name, ICommand command) { Name = name; Command = command; }
}

public abstract class ViewModel
{
    public Controller Controller { get; private set; }
    protected ViewModel() { Bind(); }
    protected ViewModel(Controller controller, bool initialize = true) { Controller = controller; WireCommands(controller); Bind(); }
    public virtual void Bind() { }
    public virtual void Unbind() { }
    public virtual void Write(ISerializerStream stream) { }
    public virtual void Read(ISerializerStream stream) { }
    protected virtual void WireCommands(Controller controller) { }
    protected virtual void FillProperties(List<ViewModelPropertyInfo> list) { }
    protected virtual void FillCommands(List<ViewModelCommandInfo> list) { }
}

public abstract class Controller
{
    public IGameContainer Container { get; set; }
    public virtual ViewModel CreateEmpty() { return null; }
    public virtual void Initialize(ViewModel viewModel) { }
    public ViewModel Create()
    {
        var vm = CreateEmpty();
        if (vm != null) Initialize(vm);
        return vm;
    }
    public void ExecuteCommand(ICommand command) { command.Execute(); }
}

// Observers notified in subscription order; one unsubscribed during a notification is skipped.
sealed class UFObservers<T>
{
    readonly List<IObserver<T>> _list = new List<IObserver<T>>();
    public System.IDisposable Add(IObserver<T> o) { _list.Add(o); return new UFDisposer(() => _list.Remove(o)); }
    public void Notify(T v)
    {
        if (_list.Count == 0) return;
        foreach (var o in _list.ToArray()) if (_list.Contains(o)) o.OnNext(v);
    }
    public void Clear() { _list.Clear(); }
}

sealed class UFDisposer : System.IDisposable
{
    System.Action _a;
    public UFDisposer(System.Action a) { _a = a; }
    public void Dispose() { var a = _a; _a = null; if (a != null) a(); }
}

sealed class UFObserver<T> : IObserver<T>
{
    readonly System.Action<T> _next;
    public UFObserver(System.Action<T> next) { _next = next; }
    public void OnNext(T v) { _next(v); }
    public void OnError(System.Exception e) { }
    public void OnCompleted() { }
}

public class P<T> : IObservable<T>, IObserver<T>, IObservableProperty
{
    readonly UFObservers<T> _observers = new UFObservers<T>();
    T _value;
    public P(ViewModel owner, string propertyName) { Owner = owner; PropertyName = propertyName; }
    public string PropertyName { get; private set; }
    public ViewModel Owner { get; private set; }
    public T LastValue { get; private set; }

    // Every set is heard (the popup manager opens a popup again by setting the same type again);
    // "only when changed" bindings compare LastValue by reference.
    public virtual T Value
    {
        get { return _value; }
        set
        {
            LastValue = _value;
            _value = value;
            _observers.Notify(value);
        }
    }

    protected void SetValueSilently(T value) { _value = value; }
    public System.IDisposable Subscribe(IObserver<T> observer) { return _observers.Add(observer); }
    public void OnNext(T value) { Value = value; }
    public void OnError(System.Exception error) { }
    public void OnCompleted() { }
    internal bool Changed(T value) { return !ReferenceEquals(LastValue, value); }
}

public class ModelCollection<T> : IEnumerable<T>
{
    readonly List<T> _items = new List<T>();
    /// <summary>
    /// Owner and propertyName are dropped, and this collection is not an IObservableProperty in
    /// this stub, so it cannot be the property of a ViewModelPropertyInfo; uFrame's collection
    /// keeps both and can be.
    /// </summary>
    public ModelCollection(ViewModel owner, string propertyName) { }
    public event NotifyCollectionChangedEventHandler CollectionChanged;
    public int Count { get { return _items.Count; } }
    public T this[int index] { get { return _items[index]; } }

    public void Add(T item)
    {
        _items.Add(item);
        Raise(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
            System.Collections.Specialized.NotifyCollectionChangedAction.Add, item, _items.Count - 1));
    }

    public bool Remove(T item)
    {
        var i = _items.IndexOf(item);
        if (i < 0) return false;
        _items.RemoveAt(i);
        Raise(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
            System.Collections.Specialized.NotifyCollectionChangedAction.Remove, item, i));
        return true;
    }

    public void Clear()
    {
        _items.Clear();
        Raise(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
            System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
    }

    void Raise(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) { var h = CollectionChanged; if (h != null) h(args); }
    public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
}

public class CommandWithSender<T> : ICommand
{
    readonly UFObservers<Unit> _observers = new UFObservers<Unit>();
    readonly T _sender; readonly System.Action<T> _handler;
    public CommandWithSender(T sender, System.Action<T> handler) { _sender = sender; _handler = handler; }

    // The controller's method first, then whoever listens (state-machine triggers, bindings).
    public void Execute()
    {
        if (_handler != null) _handler(_sender);
        _observers.Notify(Unit.Default);
    }

    public System.IDisposable Subscribe(IObserver<Unit> observer) { return _observers.Add(observer); }
}
