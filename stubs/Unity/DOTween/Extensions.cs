// Stands in for DOTween's Ease enum, TweenSettingsExtensions, TweenExtensions and the shortcut extensions (DOMove, DOScale, DOFade...).
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Only these eases exist in this stub. DOTween also has the Expo, Circ, Elastic and Flash
    /// families, so code that names them will not compile against this stub.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.isRelative = isRelative; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween (null is ignored, as DOTween does); with complete it first jumps to its end.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active) return;
            if (complete) t.Complete();
            if (!t.active) return;
            t.active = false;
            t.onKill?.Invoke();
        }

        /// <summary>Jumps to the end and fires OnComplete; infinite loops are left alone.</summary>
        public static void Complete(this Tween t)
        {
            if (t == null || !t.active || t.loops < 0) return;
            if (t.elapsedDelay < t.delay) t.elapsedDelay = t.delay;
            t.Goto(t.FullDuration);
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            return includeLoops ? t.FullDuration : t.LoopDuration;
        }
    }

    public static class ShortcutExtensions
    {
        static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

        static Vector3 With(Vector3 v, int axis, float f)
        {
            if (axis == 0) v.x = f; else if (axis == 1) v.y = f; else v.z = f;
            return v;
        }

        static Tweener V(Object target, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3 end, float d)
        {
            return Tweener.Make<Vector3>(target, () => get(), v => set(v), end, d, Tweener.Add, Tweener.Lerp);
        }

        static Tweener F(Object target, DOGetter<float> get, DOSetter<float> set, float end, float d)
        {
            return Tweener.Make<float>(target, () => get(), v => set(v), end, d, (a, b) => a + b, Tweener.Lerp);
        }

        static Tweener C(Object target, DOGetter<Color> get, DOSetter<Color> set, Color end, float d)
        {
            return Tweener.Make<Color>(target, () => get(), v => set(v), end, d, Tweener.Add, Tweener.Lerp);
        }

        // One axis of a vector property; the other axes stay free for other tweens.
        static Tweener Axis(Object target, DOGetter<Vector3> get, DOSetter<Vector3> set, int axis, float end, float d)
        {
            return F(target, () => Get(get(), axis), f => set(With(get(), axis, f)), end, d);
        }

        /// <summary>
        /// DOTween's DOMove and DOMoveX-style shortcuts take an optional snapping flag as a third
        /// argument. These shortcuts take none, and they never round values.
        /// </summary>
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration) { return V(t, () => t.position, v => t.position = v, endValue, duration); }
        public static Tweener DOMoveX(this Transform t, float endValue, float duration) { return Axis(t, () => t.position, v => t.position = v, 0, endValue, duration); }
        public static Tweener DOMoveY(this Transform t, float endValue, float duration) { return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration); }
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration) { return V(t, () => t.localPosition, v => t.localPosition = v, endValue, duration); }
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 0, endValue, duration); }
        public static Tweener DOLocalMoveZ(this Transform t, float endValue, float duration) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 2, endValue, duration); }
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) { return V(t, () => t.localScale, v => t.localScale = v, endValue, duration); }
        public static Tweener DOScale(this Transform t, float endValue, float duration) { return t.DOScale(new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScaleY(this Transform t, float endValue, float duration) { return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration); }
        /// <summary>
        /// Each Euler angle is interpolated on its own, so going from 350 to 10 degrees on one axis
        /// sweeps 340 degrees backward. DOTween's DORotate in its default RotateMode.Fast takes the
        /// 20-degree shortest way, and this stub has no RotateMode argument.
        /// </summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration) { return V(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration); }

        public static Tweener DOFade(this CanvasGroup g, float endValue, float duration) { return F(g, () => g.alpha, a => g.alpha = a, endValue, duration); }
        public static Tweener DOFade(this Image g, float endValue, float duration) { return F(g, () => g.color.a, a => g.color = Alpha(g.color, a), endValue, duration); }
        public static Tweener DOFade(this Text g, float endValue, float duration) { return F(g, () => g.color.a, a => g.color = Alpha(g.color, a), endValue, duration); }
        public static Tweener DOColor(this Image g, Color endValue, float duration) { return C(g, () => g.color, c => g.color = c, endValue, duration); }
        public static Tweener DOColor(this Text g, Color endValue, float duration) { return C(g, () => g.color, c => g.color = c, endValue, duration); }

        static Color Alpha(Color c, float a) { c.a = a; return c; }

        /// <summary>Kills every tween whose target is this component (a transform's moves, scales, rotations).</summary>
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
    }
}
