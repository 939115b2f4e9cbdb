// Stand-in for UniRx (Reactive Extensions for Unity): observables on the engine's frame clock, written for this project.
using System.Collections;
using UnityEngine;
using EngineStandIn;

namespace UniRx
{
    public interface IObservable<out T> { System.IDisposable Subscribe(IObserver<T> observer); }

    public interface IObserver<in T> { void OnNext(T v); void OnError(System.Exception e); void OnCompleted(); }

    public struct Unit { public static readonly Unit Default; }

    sealed class Disposer : System.IDisposable
    {
        System.Action _a;
        public Disposer(System.Action a) { _a = a; }
        public void Dispose() { var a = _a; _a = null; if (a != null) a(); }
    }

    sealed class AnonymousObserver<T> : IObserver<T>
    {
        readonly System.Action<T> _next; readonly System.Action<System.Exception> _error; readonly System.Action _completed;
        public AnonymousObserver(System.Action<T> next, System.Action<System.Exception> error, System.Action completed) { _next = next; _error = error; _completed = completed; }
        /// <summary>
        /// There is no stop guard, so calls after OnError or OnCompleted still reach the handlers.
        /// UniRx's observers drop them.
        /// </summary>
        public void OnNext(T v) { _next(v); }
        public void OnError(System.Exception e) { _error(e); }
        public void OnCompleted() { _completed(); }
    }

    sealed class AnonymousObservable<T> : IObservable<T>
    {
        readonly System.Func<IObserver<T>, System.IDisposable> _subscribe;
        public AnonymousObservable(System.Func<IObserver<T>, System.IDisposable> subscribe) { _subscribe = subscribe; }
        public System.IDisposable Subscribe(IObserver<T> observer) { return _subscribe(observer); }
    }

    // One subscription driven by the frame clock. A frame counts only once it has begun after the subscription
    // (Unity runs a freshly started wait from the next frame on).
    sealed class FrameClock : System.IDisposable
    {
        readonly IObserver<long> _o; readonly double _period; readonly bool _repeat, _fixed;
        bool _begun, _stopped; double _elapsed; long _count;

        public FrameClock(IObserver<long> o, double period, bool repeat, bool fixedStep)
        {
            _o = o; _period = period; _repeat = repeat; _fixed = fixedStep;
            if (fixedStep) Engine.FixedUpdated += OnFixed;
            else { Engine.FixedUpdated += Begin; Engine.Updated += OnUpdate; }
            Engine.Resetting += Dispose;
        }

        void Begin() { _begun = true; }

        void OnFixed() { if (!_stopped) _o.OnNext(_count++); }

        void OnUpdate()
        {
            if (_stopped || !_begun) return;
            if (_period < 0) { _o.OnNext(_count++); return; }
            _elapsed += Time.deltaTime;
            if (_elapsed < _period - 1e-5) return;
            _elapsed = 0;
            if (!_repeat) Dispose();
            _o.OnNext(_count++);
            if (!_repeat) _o.OnCompleted();
        }

        public void Dispose()
        {
            _stopped = true;
            Engine.FixedUpdated -= OnFixed; Engine.FixedUpdated -= Begin; Engine.Updated -= OnUpdate; Engine.Resetting -= Dispose;
        }
    }

    public static class Observable
    {
        static IObservable<T> Create<T>(System.Func<IObserver<T>, System.IDisposable> subscribe) { return new AnonymousObservable<T>(subscribe); }

        static IObservable<long> Clock(double period, bool repeat, bool fixedStep) { return Create<long>(o => new FrameClock(o, period, repeat, fixedStep)); }

        public static IObservable<long> Timer(System.TimeSpan dueTime) { return Clock(System.Math.Max(0, dueTime.TotalSeconds), false, false); }

        public static IObservable<long> Interval(System.TimeSpan period) { return Clock(System.Math.Max(0, period.TotalSeconds), true, false); }

        public static IObservable<long> EveryUpdate() { return Clock(-1, true, false); }

        public static IObservable<long> EveryFixedUpdate() { return Clock(-1, true, true); }

        public static IObservable<Unit> FromCoroutine(System.Func<IEnumerator> coroutine)
        {
            return Create<Unit>(o =>
            {
                var stop = false;
                Engine.StartCoroutine(Run(coroutine(), o, () => stop));
                return new Disposer(() => stop = true);
            });
        }

        static IEnumerator Run(IEnumerator routine, IObserver<Unit> o, System.Func<bool> stopped)
        {
            while (!stopped() && routine.MoveNext()) yield return routine.Current;
            if (stopped()) yield break;
            o.OnNext(Unit.Default);
            o.OnCompleted();
        }

        public static IObservable<Unit> WhenAll(params IObservable<Unit>[] sources)
        {
            return Create<Unit>(o =>
            {
                var left = sources.Length;
                var subs = new System.IDisposable[sources.Length];
                if (left == 0) { o.OnNext(Unit.Default); o.OnCompleted(); }
                for (var i = 0; i < sources.Length; i++)
                    subs[i] = sources[i].Subscribe(new AnonymousObserver<Unit>(_ => { }, o.OnError,
                        () => { if (--left == 0) { o.OnNext(Unit.Default); o.OnCompleted(); } }));
                return new Disposer(() => { foreach (var s in subs) if (s != null) s.Dispose(); });
            });
        }

        /// <summary>
        /// Values pass straight through within the same call, where UniRx hands them to its
        /// main-thread scheduler.
        /// </summary>
        public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source) { return source; }

        public static IObservable<TR> Select<T, TR>(this IObservable<T> source, System.Func<T, TR> selector)
        {
            // If the selector throws, the exception leaves OnNext. UniRx's Select catches it and
            // sends it to OnError instead.
            return Create<TR>(o => source.Subscribe(new AnonymousObserver<T>(v => o.OnNext(selector(v)), o.OnError, o.OnCompleted)));
        }
    }

    public static class ObservableExtensions
    {
        public static System.IDisposable Subscribe<T>(this IObservable<T> source, System.Action<T> onNext)
        {
            return source.Subscribe(new AnonymousObserver<T>(onNext,
                e => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw(), () => { }));
        }
    }
}

namespace UniRx.Triggers
{
    // Only named by a using line (MagnetView.cs).
    public static class UniRxTriggersPlaceholder { }
}
