// Replacement of DOTween's tweens (Tween, Tweener, Sequence): each holds its elapsed time and applies its value for it.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// Common state of tweens and sequences. Goto moves to an elapsed time (delay included): the tween
    /// starts when it gets past its delay, applies its value, and completes once past all its loops.
    /// </summary>
    public abstract class Tween
    {
        public object id;
        public object target;
        public float timeScale = 1f;
        public TweenCallback onPlay;
        public TweenCallback onPause;
        public TweenCallback onRewind;
        public TweenCallback onUpdate;
        public TweenCallback onStepComplete;
        public TweenCallback onComplete;
        public TweenCallback onKill;

        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = DOTween.defaultEaseType;
        internal bool autoKill = DOTween.defaultAutoKill;
        internal UpdateType updateType = UpdateType.Normal;
        internal bool isIndependentUpdate;
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool active = true;
        internal bool started;
        internal Sequence parent;
        internal float elapsed;
        internal int completedLoops;
        private TweenCallback m_OnStart;

        public TweenCallback onStart { get { return m_OnStart; } set { m_OnStart = value; } }

        /// <summary>
        /// All of the time past the delay, or infinity with endless loops.
        /// </summary>
        internal float FullDuration
        {
            get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; }
        }

        /// <summary>
        /// Reads the start values; called once, when the tween first gets past its delay.
        /// </summary>
        internal abstract void Startup();

        /// <summary>
        /// Applies the state at position (0..duration) of the given loop.
        /// </summary>
        internal abstract void ApplyAt(float position, int loopIndex);

        internal void Goto(float newElapsed)
        {
            elapsed = Math.Max(0f, newElapsed);
            if (elapsed < delay && !started)
                return;
            if (!started)
            {
                started = true;
                Startup();
                if (m_OnStart != null)
                    m_OnStart();
            }
            float p = Math.Max(0f, elapsed - delay);
            int loopIndex;
            float position;
            bool complete = false;
            if (duration <= 0f)
            {
                loopIndex = Math.Max(0, loops - 1);
                position = 0f;
                complete = loops >= 0;
            }
            else
            {
                loopIndex = (int)(p / duration);
                position = p - loopIndex * duration;
                if (loops >= 0 && loopIndex >= loops)
                {
                    loopIndex = loops - 1;
                    position = duration;
                    complete = true;
                }
            }
            int prevLoops = completedLoops;
            completedLoops = complete ? loops : loopIndex;
            ApplyAt(position, loopIndex);
            if (onUpdate != null)
                onUpdate();
            if (completedLoops > prevLoops && onStepComplete != null)
                onStepComplete();
            if (complete && !isComplete)
            {
                isComplete = true;
                if (onComplete != null)
                    onComplete();
                if (autoKill && parent == null)
                    Kill();
            }
        }

        /// <summary>
        /// Moves by one frame's time; a tween whose value setter throws (a destroyed target) is killed.
        /// </summary>
        internal void Step(float deltaTime)
        {
            if (!active || !isPlaying || isComplete)
                return;
            // Safe mode: a tween whose target object was destroyed is killed.
            UnityEngine.Object targetObject = target as UnityEngine.Object;
            if ((object)targetObject != null && targetObject == null)
            {
                Kill();
                return;
            }
            // An error from the setter is caught and the tween killed whatever DOTween.useSafeMode
            // says, as is a destroyed target above. In DOTween with safe mode off, the error is
            // thrown.
            try
            {
                Goto(elapsed + deltaTime * timeScale);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("DOTween: tween killed after an error in its target: " + e.Message);
                Kill();
            }
        }

        public void Kill(bool complete = false)
        {
            if (!active)
                return;
            if (complete && !isComplete && loops >= 0)
                Goto(FullDuration);
            if (!active)
                return;
            active = false;
            isPlaying = false;
            TweenManager.Remove(this);
            if (onKill != null)
                onKill();
        }

        public void Pause()
        {
            if (!isPlaying)
                return;
            isPlaying = false;
            if (onPause != null)
                onPause();
        }

        public void Play()
        {
            if (isPlaying || !active)
                return;
            isPlaying = true;
            if (onPlay != null)
                onPlay();
        }

        public void TogglePause()
        {
            if (isPlaying)
                Pause();
            else
                Play();
        }

        public void Restart(bool includeDelay = true)
        {
            if (!active)
                return;
            isComplete = false;
            completedLoops = 0;
            Goto(includeDelay ? 0f : delay);
            isPlaying = true;
        }

        public void Rewind(bool includeDelay = true)
        {
            if (!active)
                return;
            isPlaying = false;
            isComplete = false;
            completedLoops = 0;
            if (started)
                Goto(includeDelay ? 0f : delay);
            if (onRewind != null)
                onRewind();
        }

        public void Complete()
        {
            if (active && !isComplete && loops >= 0)
                Goto(FullDuration);
        }

        public void Goto(float to, bool andPlay)
        {
            if (!active)
                return;
            isComplete = false;
            Goto(to + delay);
            isPlaying = andPlay;
        }

        public float Duration(bool includeLoops = true) { return includeLoops && loops > 1 ? duration * loops : duration; }
        public float Elapsed(bool includeLoops = true) { return includeLoops ? Math.Max(0f, elapsed - delay) : Math.Max(0f, elapsed - delay) - completedLoops * duration; }
        public int CompletedLoops() { return completedLoops; }
        public bool IsActive() { return active; }
        public bool IsPlaying() { return active && isPlaying; }
        public bool IsComplete() { return isComplete; }
        public float Delay() { return delay; }
        public int Loops() { return loops; }
    }

    public abstract class Tweener : Tween
    {
    }

    namespace Core
    {
        public delegate T DOGetter<out T>();
        public delegate void DOSetter<in T>(T pNewValue);

        /// <summary>
        /// A tween of one value from the getter's value at start to the end value.
        /// </summary>
        public class TweenerCore<T1, T2> : Tweener
        {
            public T2 startValue;
            public T2 endValue;
            internal DOGetter<T1> getter;
            internal DOSetter<T1> setter;
            internal Func<T1, T2> toPlugin;
            internal Func<T2, T1> fromPlugin;
            internal Func<T2, T2, float, T2> lerp;

            internal override void Startup()
            {
                startValue = toPlugin(getter());
            }

            internal override void ApplyAt(float position, int loopIndex)
            {
                float t = duration > 0f ? position / duration : 1f;
                if (loopType == LoopType.Yoyo && loopIndex % 2 == 1)
                    t = 1f - t;
                float eased = EaseManager.Evaluate(easeType, t);
                // Incremental loops go on from where the last loop ended.
                if (loopType == LoopType.Incremental)
                    eased += loopIndex;
                setter(fromPlugin(lerp(startValue, endValue, eased)));
            }
        }
    }

    /// <summary>
    /// Tweens and callbacks placed on one timeline; a nested tween starts (reads its start value) when
    /// the timeline reaches it.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private struct Item
        {
            public float time;
            public Tween tween;
            public TweenCallback callback;
        }

        private readonly List<Item> m_Items = new List<Item>();
        private float m_LastAppendTime;
        private float m_LastPosition = -1f;
        private int m_LastLoop;

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal void InsertTween(float atPosition, Tween t)
        {
            // Nothing here checks that the tween is still alive or not already in another
            // sequence, and a killed tween is made active again two lines down. DOTween refuses to
            // add such a tween and logs a warning.
            TweenManager.Remove(t);
            t.parent = this;
            t.active = true;
            t.isPlaying = true;
            m_Items.Add(new Item { time = atPosition, tween = t });
            float end = atPosition + (t.loops < 0 ? t.delay + t.duration : t.FullDuration);
            duration = Math.Max(duration, end);
        }

        internal void InsertCallbackAt(float atPosition, TweenCallback callback)
        {
            m_Items.Add(new Item { time = atPosition, callback = callback });
            duration = Math.Max(duration, atPosition);
        }

        public Sequence Append(Tween t)
        {
            m_LastAppendTime = duration;
            InsertTween(duration, t);
            return this;
        }

        public Sequence Prepend(Tween t)
        {
            float shift = t.loops < 0 ? t.delay + t.duration : t.FullDuration;
            for (int i = 0; i < m_Items.Count; i++)
            {
                Item item = m_Items[i];
                item.time += shift;
                m_Items[i] = item;
            }
            duration += shift;
            InsertTween(0f, t);
            return this;
        }

        public Sequence Join(Tween t)
        {
            InsertTween(m_LastAppendTime, t);
            return this;
        }

        public Sequence Insert(float atPosition, Tween t)
        {
            InsertTween(atPosition, t);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            m_LastAppendTime = duration;
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            m_LastAppendTime = duration;
            InsertCallbackAt(duration, callback);
            return this;
        }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            InsertCallbackAt(atPosition, callback);
            return this;
        }

        internal override void Startup()
        {
        }

        /// <summary>
        /// Plays the timeline forward from the last position: callbacks passed fire once, and every
        /// tween reached is moved to its own time. A new loop or a step back starts the timeline over.
        /// </summary>
        internal override void ApplyAt(float position, int loopIndex)
        {
            if (loopIndex != m_LastLoop || position < m_LastPosition)
            {
                foreach (Item item in m_Items)
                {
                    if (item.tween != null && item.tween.started)
                    {
                        item.tween.isComplete = false;
                        item.tween.completedLoops = 0;
                        item.tween.Goto(0f);
                    }
                }
                m_LastPosition = -1f;
                m_LastLoop = loopIndex;
            }
            float prev = m_LastPosition;
            m_LastPosition = position;
            foreach (Item item in m_Items.ToArray())
            {
                if (!active)
                    return;
                if (item.callback != null)
                {
                    if (item.time <= position && item.time > prev)
                        item.callback();
                }
                else if (item.tween != null && position >= item.time && item.tween.active && !item.tween.isComplete)
                {
                    item.tween.Goto(position - item.time);
                }
            }
        }
    }
}
