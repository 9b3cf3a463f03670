// Stand-in for DOTween (DG.Tweening): tweens, sequences and delayed calls, advanced by the stand-in engine's loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, OutBack }

    public enum LoopType { Restart, Yoyo }

    public abstract class Tween
    {
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.Linear;
        internal TweenCallback onComplete;
        internal UnityEngine.Object target;
        internal bool started, finished;
        internal Sequence parent;
        private float position;

        internal Tween() => TweenManager.Add(this);

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        /// <summary>Called once, when the tween first plays: a tweener takes its start value here.</summary>
        internal virtual void Begin() { }

        /// <summary>Sets the tweened value for a position 0..1 inside one loop (eased already).</summary>
        internal abstract void Apply(float t);

        internal virtual float Eased(float t)
        {
            if (ease != Ease.OutBack) return t;
            const float s = 1.70158f;
            t -= 1;
            return t * t * ((s + 1) * t + s) + 1;
        }

        /// <summary>Moves the tween to a time from its start; returns true once it has completed.</summary>
        internal bool Goto(float time)
        {
            if (!started)
            {
                started = true;
                Begin();
            }
            position = time;
            bool complete = time >= FullDuration;
            int loop = duration <= 0 ? 0 : (int)Math.Floor(time / duration);
            float local = duration <= 0 ? 1 : time / duration - loop;
            if (complete)
            {
                loop = Math.Max(loops, 1) - 1;
                local = 1;
            }
            bool backwards = loopType == LoopType.Yoyo && loop % 2 == 1;
            Apply(Eased(backwards ? 1 - local : local));
            return complete;
        }

        internal bool Advance(float dt) => Goto(position + dt);

        internal void Complete()
        {
            finished = true;
            onComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween
    {
        internal abstract void SwapToFrom();
    }

    internal sealed class TweenerCore<T> : Tweener
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly Func<T, T, float, T> lerp;
        private T start, end;
        private bool fromSet;

        internal TweenerCore(UnityEngine.Object target, Func<T> getter, Action<T> setter, Func<T, T, float, T> lerp, T end, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.lerp = lerp;
            this.end = end;
            this.duration = duration;
        }

        internal override void Begin()
        {
            if (!fromSet) start = getter();
        }

        /// <summary>From(): the given value becomes the start, the current one the end, applied at once.</summary>
        internal override void SwapToFrom()
        {
            start = end;
            end = getter();
            fromSet = true;
            setter(start);
        }

        internal override void Apply(float t) => setter(lerp(start, end, t));
    }

    internal sealed class Delay : Tween
    {
        internal Delay(float duration) => this.duration = duration;
        internal override void Apply(float t) { }
    }

    public sealed class Sequence : Tween
    {
        private readonly List<(float start, Tween tween)> items = new List<(float, Tween)>();
        private float lastAppendStart;

        internal Sequence() { }

        internal override float Eased(float t) => t;

        public Sequence Append(Tween tween) => Insert(duration, tween, true);

        public Sequence Join(Tween tween) => Insert(lastAppendStart, tween, false);

        private Sequence Insert(float at, Tween tween, bool append)
        {
            tween.parent = this;
            items.Add((at, tween));
            if (append) lastAppendStart = at;
            duration = Math.Max(duration, at + tween.FullDuration);
            return this;
        }

        internal override void Apply(float t)
        {
            float time = t * duration;
            foreach (var (at, tween) in items)
            {
                if (time < at)
                {
                    tween.finished = false;
                    continue;
                }
                bool complete = tween.Goto(time - at);
                if (complete && !tween.finished) tween.Complete();
            }
        }
    }

    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            EngineLoop.TweenUpdate += Update;
            EngineLoop.TweenReset += tweens.Clear;
        }

        internal static void Add(Tween tween) => tweens.Add(tween);

        private static void Update(float dt)
        {
            foreach (var tween in tweens.ToArray())
            {
                if (tween.parent != null || (tween.target is not null && tween.target == null))
                {
                    tweens.Remove(tween);
                    continue;
                }
                if (!tween.Advance(dt)) continue;
                tweens.Remove(tween);
                tween.Complete();
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() => new Sequence();
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback) => new Delay(delay) { onComplete = callback };
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        /// <summary>Loops -1 times means without end.</summary>
        public static T SetLoops<T>(this T tween, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            tween.loops = loops == 0 ? 1 : loops;
            tween.loopType = loopType;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        public static T From<T>(this T tweener) where T : Tweener
        {
            tweener.SwapToFrom();
            return tweener;
        }
    }

    public static class ShortcutExtensions
    {
        private static Tweener To(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration) =>
            new TweenerCore<Vector3>(target, getter, setter, Vector3.LerpUnclamped, end, duration);

        private static Tweener To(UnityEngine.Object target, Func<float> getter, Action<float> setter, float end, float duration) =>
            new TweenerCore<float>(target, getter, setter, (a, b, t) => a + (b - a) * t, end, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) => DOScale(target, Vector3.one * endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.position, v => target.position = v, endValue, duration);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration) =>
            To(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);

        public static Tweener DOFade(this Image target, float endValue, float duration) =>
            To(target, () => target.color.a, a => target.color = new Color(target.color.r, target.color.g, target.color.b, a), endValue, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            To(target, () => target.alpha, a => target.alpha = a, endValue, duration);
    }
}
