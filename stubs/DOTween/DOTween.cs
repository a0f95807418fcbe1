// Replacement of DOTween's entry points (DOTween.To, Sequence, Kill...), its settings and shortcut extensions, and the
// hidden component that steps the live tweens each frame.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;
        public static LoopType defaultLoopType = LoopType.Restart;
        /// <summary>
        /// Nothing reads this here: tweens always run in safe mode (see Tween.Step). In DOTween,
        /// turning it off lets errors in a tween's target be thrown.
        /// </summary>
        public static bool useSafeMode = true;

        public static TweenerCore<float, float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, v => v, v => v, (a, b, t) => a + (b - a) * t);
        }

        public static TweenerCore<Vector2, Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, v => v, v => v, (a, b, t) => a + (b - a) * t);
        }

        public static TweenerCore<Vector3, Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, v => v, v => v, (a, b, t) => a + (b - a) * t);
        }

        public static TweenerCore<Color, Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, v => v, v => v, (a, b, t) => a + (b - a) * t);
        }

        /// <summary>
        /// A rotation tweened through its Euler angles, to endValue in degrees.
        /// </summary>
        public static TweenerCore<Quaternion, Vector3> To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration)
        {
            return Create(getter, setter, endValue, duration, q => q.eulerAngles, v => Quaternion.Euler(v), (a, b, t) => a + (b - a) * t);
        }

        /// <summary>
        /// Text that turns into endValue character by character from the left.
        /// </summary>
        public static TweenerCore<string, string> To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration)
        {
            return Create(getter, setter, endValue ?? string.Empty, duration, v => v ?? string.Empty, v => v, (a, b, t) =>
            {
                int len = (int)Math.Round(b.Length * Mathf.Clamp01(t));
                return b.Substring(0, len) + (a.Length > len ? a.Substring(len) : string.Empty);
            });
        }

        private static TweenerCore<T1, T2> Create<T1, T2>(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration,
            Func<T1, T2> toPlugin, Func<T2, T1> fromPlugin, Func<T2, T2, float, T2> lerp)
        {
            TweenerCore<T1, T2> t = new TweenerCore<T1, T2>();
            t.getter = getter;
            t.setter = setter;
            t.endValue = endValue;
            t.duration = duration;
            t.toPlugin = toPlugin;
            t.fromPlugin = fromPlugin;
            t.lerp = lerp;
            t.loopType = defaultLoopType;
            TweenManager.Add(t);
            return t;
        }

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            TweenManager.Add(s);
            return s;
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (Tween t in TweenManager.Find(targetOrId))
            {
                t.Kill(complete);
                count++;
            }
            return count;
        }

        public static int KillAll(bool complete = false)
        {
            return Kill(null, complete);
        }

        public static int Pause(object targetOrId)
        {
            List<Tween> found = TweenManager.Find(targetOrId);
            foreach (Tween t in found)
                t.Pause();
            return found.Count;
        }

        public static int Play(object targetOrId)
        {
            List<Tween> found = TweenManager.Find(targetOrId);
            foreach (Tween t in found)
                t.Play();
            return found.Count;
        }

        public static int Complete(object targetOrId)
        {
            List<Tween> found = TweenManager.Find(targetOrId);
            foreach (Tween t in found)
                t.Complete();
            return found.Count;
        }

        public static bool IsTweening(object targetOrId)
        {
            // Only a playing tween counts here, so a live but paused one gives false. DOTween's
            // IsTweening counts any active tween unless it is asked to check that the tween plays.
            foreach (Tween t in TweenManager.Find(targetOrId))
                if (t.isPlaying)
                    return true;
            return false;
        }

        public static int TotalPlayingTweens()
        {
            int count = 0;
            foreach (Tween t in TweenManager.Find(null))
                if (t.isPlaying)
                    count++;
            return count;
        }
    }

    /// <summary>
    /// The live top-level tweens, stepped by the hidden DOTweenComponent.
    /// </summary>
    internal static class TweenManager
    {
        private static readonly List<Tween> s_Tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            DOTweenComponent.Ensure();
            s_Tweens.Add(t);
        }

        internal static void Remove(Tween t)
        {
            s_Tweens.Remove(t);
        }

        internal static List<Tween> Find(object targetOrId)
        {
            List<Tween> found = new List<Tween>();
            foreach (Tween t in s_Tweens)
            {
                if (t.active && (targetOrId == null || Equals(t.target, targetOrId) || Equals(t.id, targetOrId)))
                    found.Add(t);
            }
            return found;
        }

        internal static void Update(UpdateType updateType, float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                // Here Fixed tweens are stepped in the Update pass with the frame's delta, where
                // DOTween steps them in FixedUpdate by the fixed time step. Manual tweens are
                // never stepped, as this stub has no DOTween.ManualUpdate.
                if (t.updateType == updateType || (updateType == UpdateType.Normal && t.updateType != UpdateType.Late && t.updateType != UpdateType.Manual))
                    t.Step(t.isIndependentUpdate ? unscaledDeltaTime : deltaTime);
            }
        }
    }

    /// <summary>
    /// Hidden object made on the first tween; its Update and LateUpdate step the tweens by the frame time.
    /// </summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent s_Instance;

        internal static void Ensure()
        {
            if (s_Instance != null)
                return;
            GameObject go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            s_Instance = go.AddComponent<DOTweenComponent>();
        }

        void Update()
        {
            TweenManager.Update(UpdateType.Normal, Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate()
        {
            TweenManager.Update(UpdateType.Late, Time.deltaTime, Time.unscaledDeltaTime);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.easeType = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetAutoKill<T>(this T t) where T : Tween { t.autoKill = true; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween { t.updateType = updateType; t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// This stub ignores snapping. In DOTween it rounds the tweened values to whole numbers.
        /// </summary>
        public static TweenerCore<Vector3, Vector3> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, x => target.position = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3> DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static int DOPause(this Component target)
        {
            return DOTween.Pause(target);
        }

        public static int DOPlay(this Component target)
        {
            return DOTween.Play(target);
        }
    }
}
