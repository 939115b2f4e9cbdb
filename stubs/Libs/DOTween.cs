// Stand-in for DOTween (DG.Tweening): tweens on transforms and UI colours advanced by the engine's frame clock, written for this project.
using System;
using UnityEngine;
using UnityEngine.UI;
using EngineStandIn;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal int loops = 1, loopsDone;
        internal LoopType loopType;
        internal TweenCallback onComplete;
        internal bool isFrom, alive = true;
        internal Func<bool, Action<float>> setup;   // captures the start value; returns the writer for eased progress 0..1
        Action<float> _apply;

        internal Tween(UnityEngine.Object target, float duration)
        {
            this.target = target; this.duration = duration;
            Engine.Updated += Tick; Engine.Resetting += Stop;
        }

        internal void Startup() { if (_apply == null) { _apply = setup(isFrom); _apply(0f); } }

        // DOTween's default ease, OutQuad, on the position inside the current loop (reversed on odd Yoyo loops).
        void Write(float t, int loop)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            _apply(t * (2f - t));
        }

        void Tick()
        {
            if (!alive) return;
            if (target == null) { Stop(); return; }
            Startup();
            elapsed += Time.deltaTime;
            while (duration > 0 && elapsed >= duration - 1e-5f && (loops < 0 || loopsDone + 1 < loops)) { elapsed -= duration; loopsDone++; }
            if (loops >= 0 && loopsDone + 1 >= loops && elapsed >= duration - 1e-5f) Finish();
            else Write(duration > 0 ? elapsed / duration : 1f, loopsDone);
        }

        internal void Finish()
        {
            Startup();
            Write(1f, loops > 0 ? loops - 1 : 0);
            Stop();
            if (onComplete != null) onComplete();
        }

        internal void Stop() { alive = false; Engine.Updated -= Tick; Engine.Resetting -= Stop; }
    }

    public class Tweener : Tween
    {
        internal Tweener(UnityEngine.Object target, float duration) : base(target, duration) { }
    }

    public static class ShortcutExtensions
    {
        static Tweener To(UnityEngine.Object target, float duration, Func<bool, Action<float>> setup)
        {
            return new Tweener(target, duration) { setup = setup };
        }

        static Tweener ToFloat(UnityEngine.Object target, float duration, Func<float> get, Action<float> set, float end)
        {
            return To(target, duration, from =>
            {
                float a = get(), b = end;
                if (from) { a = end; b = get(); }
                return t => set(a + (b - a) * t);
            });
        }

        static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }

        static Color Lerp(Color a, Color b, float t) { return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t); }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(target, duration, from =>
            {
                Vector3 a = target.localScale, b = endValue;
                if (from) { a = endValue; b = target.localScale; }
                return t => target.localScale = Lerp(a, b, t);
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return ToFloat(target, duration, () => target.localPosition.x, v => { var p = target.localPosition; p.x = v; target.localPosition = p; }, endValue);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return ToFloat(target, duration, () => target.localPosition.y, v => { var p = target.localPosition; p.y = v; target.localPosition = p; }, endValue);
        }

        // Shakes about the start rotation with a decaying swing (vibrato swings over the duration) and ends at the start.
        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90)
        {
            return To(target, duration, from =>
            {
                var start = target.localEulerAngles;
                return t =>
                {
                    // In this stub, randomness is never read, so every shake is the same decaying
                    // sine along strength. DOTween instead picks random shake directions within
                    // the randomness angle.
                    var k = (1f - t) * (float)Math.Sin(t * vibrato * Math.PI);
                    target.localEulerAngles = new Vector3(start.x + strength.x * k, start.y + strength.y * k, start.z + strength.z * k);
                };
            });
        }

        static Tweener DOColor(UnityEngine.Object target, Func<Color> get, Action<Color> set, Color endValue, float duration)
        {
            return To(target, duration, from =>
            {
                Color a = get(), b = endValue;
                if (from) { a = endValue; b = get(); }
                return t => set(Lerp(a, b, t));
            });
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration) { return DOColor(target, () => target.color, c => target.color = c, endValue, duration); }

        public static Tweener DOColor(this Text target, Color endValue, float duration) { return DOColor(target, () => target.color, c => target.color = c, endValue, duration); }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }

        // Turns the tween around: the target jumps to the given value now and animates back to where it was.
        public static T From<T>(this T t) where T : Tweener { t.isFrom = true; t.Startup(); return t; }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.alive) return;
            if (complete && t.loops >= 0) t.Finish(); else t.Stop();
        }
    }
}
