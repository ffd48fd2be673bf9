// Stands in for DOTween's Tween, Tweener and Sequence: delay, duration, loops, eases and callbacks on virtual time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        /// <summary>
        /// A tween is found only by its target. DOTween can also tag tweens with SetId and kill
        /// them by that id, which this stub cannot do.
        /// </summary>
        internal object target;
        internal float delay, elapsedDelay, position;
        internal int loops = 1, loopIndex = -1;
        /// <summary>How many times this target's tween was restarted from its own OnComplete (a hand-made endless loop).</summary>
        internal int restarts;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool isRelative, active = true, started, isComplete, inSequence;
        internal TweenCallback onStart, onUpdate, onComplete, onKill;

        internal abstract float LoopDuration { get; }
        internal virtual void Startup() { }
        internal virtual void OnLoopStart() { }
        /// <summary>Shows the state at time (0..LoopDuration) of one pass.</summary>
        internal abstract void Render(float time, bool backward);

        internal float FullDuration { get { return loops < 0 ? float.PositiveInfinity : LoopDuration * loops; } }

        bool TargetGone()
        {
            var o = target as UnityEngine.Object;
            if (target == null || (object)o == null) return false;
            return o == null;
        }

        /// <summary>
        /// The step is added exactly as given. DOTween would first scale it by the tween's own
        /// timeScale, which this stub does not have.
        /// </summary>
        internal void Update(float dt)
        {
            if (elapsedDelay < delay) {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
            }
            Goto(position + dt);
        }

        internal void Goto(float to)
        {
            // A tween whose target was destroyed stops silently.
            if (TargetGone()) { if (!inSequence) active = false; return; }
            if (!started) {
                started = true;
                Startup();
                onStart?.Invoke();
                if (!active) return;
            }
            float d = LoopDuration, full = FullDuration;
            to = Math.Max(0f, Math.Min(to, full));
            position = to;
            bool done = loops >= 0 && to >= full;
            int idx = done ? loops - 1 : d > 0 ? (int)(to / d) : 0;
            float lt = done ? d : d > 0 ? Math.Min(to - idx * d, d) : 0f;
            if (idx != loopIndex) {
                if (loopIndex >= 0 && idx > loopIndex) {
                    // Finishes the pass that was left before starting the next one.
                    Render(Backward(loopIndex) ? 0f : d, Backward(loopIndex));
                }
                loopIndex = idx;
                OnLoopStart();
            }
            bool back = Backward(idx);
            Render(back ? d - lt : lt, back);
            onUpdate?.Invoke();
            if (done && !isComplete) {
                isComplete = true;
                var outer = DOTween.completing;
                DOTween.completing = this;
                onComplete?.Invoke();
                DOTween.completing = outer;
                // Every finished top-level tween is killed. DOTween does this only while autoKill
                // is on (its default), and this stub offers no SetAutoKill.
                if (!inSequence) this.Kill();
            } else if (!done) {
                isComplete = false;
            }
        }

        bool Backward(int idx) { return loopType == LoopType.Yoyo && idx % 2 == 1; }

        internal static float Evaluate(Ease e, float t)
        {
            const float c = 1.70158f, c2 = c * 1.525f;
            switch (e) {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1f) / 2f;
                case Ease.InBack: return t * t * ((c + 1) * t - c);
                case Ease.OutBack: t -= 1; return t * t * ((c + 1) * t + c) + 1;
                case Ease.InOutBack:
                    return t < 0.5f ? (4 * t * t * ((c2 + 1) * 2 * t - c2)) / 2
                                    : ((2 * t - 2) * (2 * t - 2) * ((c2 + 1) * (2 * t - 2) + c2) + 2) / 2;
                case Ease.InBounce: return 1 - Bounce(1 - t);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
            }
            int i = e - Ease.InQuad;
            if (e == Ease.Unset) i = 1;
            if (i < 0 || i >= 12) return t;
            int p = 2 + i / 3;
            switch (i % 3) {
                case 0: return (float)Math.Pow(t, p);
                case 1: return 1f - (float)Math.Pow(1 - t, p);
                default: return t < 0.5f ? (float)Math.Pow(2 * t, p) / 2 : 1f - (float)Math.Pow(2 - 2 * t, p) / 2;
            }
        }

        static float Bounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }

    /// <summary>A tween of one value from its current state (read when it starts) to an end value.</summary>
    public class Tweener : Tween
    {
        float duration;
        Func<bool, Action<float>> setup;
        Action<float> apply;

        internal override float LoopDuration { get { return duration; } }

        internal static Tweener Make<T>(object target, Func<T> get, Action<T> set, T end, float duration, Func<T, T, T> add, Func<T, T, float, T> lerp)
        {
            var tw = new Tweener { target = target, duration = duration };
            tw.setup = relative => {
                T s = get();
                T e = relative ? add(s, end) : end;
                return f => set(lerp(s, e, f));
            };
            DOTween.Add(tw);
            return tw;
        }

        internal override void Startup() { apply = setup(isRelative); }

        internal override void Render(float time, bool backward)
        {
            float raw = duration > 0 ? time / duration : 1f;
            apply(raw >= 1f ? 1f : raw <= 0f ? 0f : Evaluate(ease, raw));
        }

        // The ends are exact: 0 gives the start value, 1 the end value.
        internal static float Lerp(float a, float b, float f) { return f == 1f ? b : f == 0f ? a : a + (b - a) * f; }
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float f) { return new Vector3(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f), Lerp(a.z, b.z, f)); }
        internal static Color Lerp(Color a, Color b, float f) { return new Color(Lerp(a.r, b.r, f), Lerp(a.g, b.g, f), Lerp(a.b, b.b, f), Lerp(a.a, b.a, f)); }
        internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        internal static Color Add(Color a, Color b) { return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a); }
    }

    /// <summary>Tweens and callbacks placed on one timeline, played as one tween.</summary>
    public sealed class Sequence : Tween
    {
        class Entry { public float at; public Tween tween; public TweenCallback callback; public bool fired; }
        readonly List<Entry> entries = new List<Entry>();
        float duration, lastAt;

        internal override float LoopDuration { get { return duration; } }

        /// <summary>
        /// Entries are placed even after the sequence has started. DOTween's Append, Join, Insert
        /// and callback methods have no effect once a sequence has started.
        /// </summary>
        Sequence Place(float at, Tween t, TweenCallback callback = null)
        {
            if (t != null) {
                t.inSequence = true;
                at += t.delay;
                t.delay = 0;
            }
            entries.Add(new Entry { at = at, tween = t, callback = callback });
            lastAt = at;
            duration = Math.Max(duration, at + (t != null ? t.FullDuration : 0f));
            return this;
        }

        public Sequence Append(Tween t) { return Place(duration, t); }
        public Sequence Join(Tween t) { return Place(lastAt, t); }
        public Sequence Insert(float atPosition, Tween t) { return Place(atPosition, t); }
        public Sequence AppendCallback(TweenCallback callback) { return Place(duration, null, callback); }
        public Sequence InsertCallback(float atPosition, TweenCallback callback) { return Place(atPosition, null, callback); }

        public Sequence AppendInterval(float interval)
        {
            lastAt = duration;
            duration += interval;
            return this;
        }

        public Sequence PrependInterval(float interval)
        {
            foreach (var e in entries) e.at += interval;
            duration += interval;
            return this;
        }

        internal override void OnLoopStart() { foreach (var e in entries) e.fired = false; }

        internal override void Render(float time, bool backward)
        {
            for (int n = 0; n < entries.Count; n++) {
                var e = entries[backward ? entries.Count - 1 - n : n];
                if (e.callback != null) {
                    if (!backward && !e.fired && time >= e.at) { e.fired = true; e.callback(); }
                } else if (time >= e.at || e.tween.started) {
                    e.tween.Goto(time - e.at);
                }
            }
        }
    }
}
