// Stand-in for UnityEngine.AsyncOperation and ResourceRequest: operations that complete on the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_Pending = new List<AsyncOperation>();

        internal bool m_Done;
        internal Action m_OnActivate;

        public AsyncOperation()
        {
            s_Pending.Add(this);
        }

        public bool isDone { get { return m_Done; } }

        internal void SetDone()
        {
            if (m_Done) return;
            m_Done = true;
            s_Pending.Remove(this);
            if (m_OnActivate != null) m_OnActivate();
        }

        // Called once a frame: finishes the operations started before it.
        internal static void UpdateAll()
        {
            foreach (AsyncOperation op in s_Pending.ToArray()) op.SetDone();
        }

        internal static void ResetAll() { s_Pending.Clear(); }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset { get { return m_Asset; } }
    }
}
