// Stand-in for UnityEngine's coroutine and yield instruction types; EngineLoop steps them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal enum Wait { None, NextFrame, Seconds, EndOfFrame, Routine, Operation }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal bool m_Done;

        internal Wait m_Wait;
        internal int m_WaitFrame;
        internal float m_WaitUntil;
        internal Coroutine m_WaitRoutine;
        internal Coroutine m_Nested;
        internal AsyncOperation m_WaitOperation;
        readonly List<Coroutine> m_Waiters = new List<Coroutine>();

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }

        // Whether the wait is over in the update phase (endOfFrame false) or at the end of the frame.
        internal bool IsReady(bool endOfFrame)
        {
            if (m_Done) return false;
            switch (m_Wait)
            {
                case Wait.NextFrame: return !endOfFrame && Time.frameCount > m_WaitFrame;
                case Wait.Seconds: return !endOfFrame && Time.frameCount > m_WaitFrame && Time.time >= m_WaitUntil;
                // End-of-frame waits are ready in the pass after LateUpdate; nothing is rendered
                // here, whereas Unity resumes them after the frame is rendered.
                case Wait.EndOfFrame: return endOfFrame;
                case Wait.Operation: return !endOfFrame && m_WaitOperation.isDone;
                default: return false;
            }
        }

        // Runs the routine up to its next yield.
        internal void Advance()
        {
            if (m_Done) return;
            m_Wait = Wait.None;
            object current;
            try
            {
                if (!m_Routine.MoveNext())
                {
                    Finish();
                    return;
                }
                current = m_Routine.Current;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                Finish();
                return;
            }
            if (!m_Done) SetWait(current);
        }

        void SetWait(object y)
        {
            m_WaitFrame = Time.frameCount;
            // WaitForFixedUpdate resumes on the next frame, as null does, because this stub runs
            // no fixed-update step; in Unity it resumes after the next FixedUpdate.
            if (y == null || y is WaitForFixedUpdate)
            {
                m_Wait = Wait.NextFrame;
            }
            else if (y is WaitForSeconds)
            {
                m_Wait = Wait.Seconds;
                m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
            }
            else if (y is WaitForEndOfFrame)
            {
                m_Wait = Wait.EndOfFrame;
            }
            else if (y is Coroutine)
            {
                Coroutine other = (Coroutine)y;
                if (other.m_Done)
                {
                    m_Wait = Wait.NextFrame;
                    return;
                }
                m_Wait = Wait.Routine;
                m_WaitRoutine = other;
                other.m_Waiters.Add(this);
            }
            else if (y is AsyncOperation)
            {
                m_Wait = Wait.Operation;
                m_WaitOperation = (AsyncOperation)y;
            }
            else if (y is IEnumerator)
            {
                Coroutine nested = new Coroutine(m_Owner, (IEnumerator)y);
                m_Owner.m_Coroutines.Add(nested);
                EngineLoop.AddCoroutine(nested);
                m_Wait = Wait.Routine;
                m_WaitRoutine = nested;
                m_Nested = nested;
                nested.m_Waiters.Add(this);
                nested.Advance();
            }
            else
            {
                m_Wait = Wait.NextFrame;
            }
        }

        void Finish()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
            Coroutine[] waiters = m_Waiters.ToArray();
            m_Waiters.Clear();
            foreach (Coroutine w in waiters)
            {
                if (!w.m_Done && w.m_Wait == Wait.Routine && w.m_WaitRoutine == this)
                {
                    w.m_WaitRoutine = null;
                    w.m_Nested = null;
                    w.Advance();
                }
            }
        }

        internal void Stop()
        {
            if (m_Done) return;
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
            if (m_Nested != null) m_Nested.Stop();
        }
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
}
