// Stand-in for UnityEngine.AsyncOperation and ResourceRequest: operations that complete on the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_Pending = new List<AsyncOperation>();

        internal bool m_Done;
        internal bool m_WaitsForActivation;
        internal Action m_OnActivate;
        bool m_AllowSceneActivation = true;
        Action<AsyncOperation> m_Completed;

        public AsyncOperation()
        {
            s_Pending.Add(this);
        }

        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : 0.9f; } }
        public int priority { get; set; }

        public bool allowSceneActivation
        {
            get { return m_AllowSceneActivation; }
            set { m_AllowSceneActivation = value; }
        }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_Done) value(this);
                else m_Completed += value;
            }
            remove { m_Completed -= value; }
        }

        internal void SetDone()
        {
            if (m_Done) return;
            m_Done = true;
            s_Pending.Remove(this);
            if (m_OnActivate != null) m_OnActivate();
            Action<AsyncOperation> handler = m_Completed;
            m_Completed = null;
            if (handler != null) handler(this);
        }

        // Called once a frame: finishes the operations started before it (scene loads wait for allowSceneActivation).
        internal static void UpdateAll()
        {
            foreach (AsyncOperation op in s_Pending.ToArray())
            {
                if (!op.m_WaitsForActivation || op.m_AllowSceneActivation) op.SetDone();
            }
        }

        internal static void ResetAll() { s_Pending.Clear(); }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset { get { return m_Asset; } }
    }
}
