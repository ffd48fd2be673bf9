// Stands in for DOTween's static API (DG.Tweening.DOTween): creation, kill and the frame-driven update of all tweens.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo }
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        // Driven by the engine's frame (after Update); idle only when no finite tween is pending (a tween that keeps restarting itself from its OnComplete counts as endless after a few rounds, so short chains such as a move then a flip are waited for).
        static DOTween()
        {
            Engine.FrameHooks.Add(() => Tick(Time.deltaTime));
            Engine.ResetHooks.Add(tweens.Clear);
            Engine.BusyChecks.Add(() => tweens.Exists(t => t.active && !t.inSequence && t.loops >= 0 && t.restarts < 4));
        }

        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;

        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (logBehaviour.HasValue) DOTween.logBehaviour = logBehaviour.Value;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Tweener.Make(null, () => getter(), v => setter(v), endValue, duration, (a, b) => a + b, Tweener.Lerp);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Tweener.Make(null, () => getter(), v => setter(v), endValue, duration, Tweener.Add, Tweener.Lerp);
        }

        public static Sequence Sequence()
        {
            var s = new Sequence();
            Add(s);
            return s;
        }

        /// <summary>Kills the tweens whose target is the given object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (var t in tweens.ToArray()) {
                if (targetOrId != null && t.active && !t.inSequence && Equals(t.target, targetOrId)) { t.Kill(complete); n++; }
            }
            return n;
        }

        internal static Tween completing;

        internal static void Add(Tween t)
        {
            if (completing != null && t.target != null && Equals(completing.target, t.target)) t.restarts = completing.restarts + 1;
            tweens.Add(t);
        }

        internal static void Tick(float dt)
        {
            foreach (var t in tweens.ToArray()) {
                if (!t.active || t.inSequence) continue;
                // As in safe mode, a tween that throws is dropped and the others go on.
                try { t.Update(dt); } catch (System.Exception e) { t.active = false; Debug.LogException(e); }
            }
            tweens.RemoveAll(t => !t.active || t.inSequence);
        }
    }
}
