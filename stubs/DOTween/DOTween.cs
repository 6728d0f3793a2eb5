// Stand-in for DOTween (not its code): tweens that run on the engine stand-in's frame loop, from
// the value at their start (after the delay) to the end value, with ease, loops and callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public enum Ease { OutQuad, InSine, InOutSine, InOutCubic }

    public enum LoopType { Restart, Yoyo }

    public delegate void TweenCallback();

    public abstract class Tween
    {
        static readonly List<Tween> running = new List<Tween>();

        static Tween()
        {
            Engine.Ticked += () => { foreach (var t in running.ToArray()) t.Update(); };
            Engine.Cleared += running.Clear;
        }

        readonly Object target;
        readonly float duration;
        readonly Action begin;
        readonly Action<float> apply;
        internal Ease ease = Ease.OutQuad;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onComplete;
        float elapsed;
        bool started;

        protected Tween(Object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
            running.Add(this);
        }

        public void Kill() => running.Remove(this);

        void Update()
        {
            if (target == null) { Kill(); return; }
            var dt = Time.deltaTime;
            if (delay > 0)
            {
                delay -= dt;
                if (delay > 0) return;
                dt = -delay;
            }
            if (!started) { started = true; begin(); }
            elapsed += dt;
            var loop = duration <= 0 ? loops : (int)(elapsed / duration);
            var done = loops >= 0 && loop >= loops;
            if (done) loop = loops - 1;
            var t = done ? 1 : elapsed / duration - loop;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1 - t;
            apply(Eased(t));
            if (!done) return;
            Kill();
            onComplete?.Invoke();
        }

        float Eased(float t) => ease switch
        {
            Ease.InSine => 1 - MathF.Cos(t * MathF.PI / 2),
            Ease.InOutSine => (1 - MathF.Cos(t * MathF.PI)) / 2,
            Ease.InOutCubic => t < 0.5f ? 4 * t * t * t : 1 - MathF.Pow(2 - 2 * t, 3) / 2,
            _ => 1 - (1 - t) * (1 - t),
        };
    }

    public class Tweener : Tween
    {
        internal Tweener(Object target, float duration, Action begin, Action<float> apply) : base(target, duration, begin, apply) { }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static Tweener To(Object target, Func<float[]> get, Action<float[]> set, float[] end, float duration)
        {
            float[] start = null;
            return new Tweener(target, duration, () => start = get(), t => set(start.Zip(end, (a, b) => a + (b - a) * t).ToArray()));
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
            To(target, () => new[] { target.position.x }, v => target.position = new Vector3(v[0], target.position.y, target.position.z), new[] { endValue }, duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            To(target, () => new[] { target.position.y }, v => target.position = new Vector3(target.position.x, v[0], target.position.z), new[] { endValue }, duration);

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => Floats(target.position), v => target.position = new Vector3(v[0], v[1], v[2]), Floats(endValue), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => Floats(target.localScale), v => target.localScale = new Vector3(v[0], v[1], v[2]), Floats(endValue), duration);

        public static Tweener DOScaleX(this Transform target, float endValue, float duration) =>
            To(target, () => new[] { target.localScale.x }, v => target.localScale = new Vector3(v[0], target.localScale.y, target.localScale.z), new[] { endValue }, duration);

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
            To(target, () => { var r = target.rotation; return new[] { r.x, r.y, r.z, r.w }; },
                v => target.rotation = new Quaternion(v[0], v[1], v[2], v[3]), new[] { endValue.x, endValue.y, endValue.z, endValue.w }, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            To(target, () => new[] { target.alpha }, v => target.alpha = v[0], new[] { endValue }, duration);

        public static Core.TweenerCore<float, float, Plugins.Options.FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
        {
            float start = 0;
            return new Core.TweenerCore<float, float, Plugins.Options.FloatOptions>(target, duration, () => start = target.volume, t => target.volume = start + (endValue - start) * t);
        }

        static float[] Floats(Vector3 v) => new[] { v.x, v.y, v.z };
    }
}

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        internal TweenerCore(UnityEngine.Object target, float duration, System.Action begin, System.Action<float> apply) : base(target, duration, begin, apply) { }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { }
}
