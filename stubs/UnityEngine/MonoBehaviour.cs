// Stand-in for UnityEngine.MonoBehaviour: script components driven by EngineLoop (messages, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_OnEnableSent;
        internal bool m_Started;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        internal override void OnHierarchyActivated()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                EngineLoop.Register(this);
                EngineLoop.SendMessage(this, EngineLoop.Msg.Awake);
            }
            if (m_Enabled && !m_OnEnableSent && !m_Destroyed && m_GameObject.activeInHierarchy)
            {
                m_OnEnableSent = true;
                EngineLoop.SendMessage(this, EngineLoop.Msg.OnEnable);
            }
        }

        internal override void OnHierarchyDeactivated()
        {
            StopAllCoroutines();
            if (m_OnEnableSent)
            {
                m_OnEnableSent = false;
                EngineLoop.SendMessage(this, EngineLoop.Msg.OnDisable);
            }
        }

        internal override void OnEnabledChanged()
        {
            if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy || !m_Awoken) return;
            if (m_Enabled && !m_OnEnableSent)
            {
                m_OnEnableSent = true;
                EngineLoop.SendMessage(this, EngineLoop.Msg.OnEnable);
            }
            else if (!m_Enabled && m_OnEnableSent)
            {
                m_OnEnableSent = false;
                EngineLoop.SendMessage(this, EngineLoop.Msg.OnDisable);
            }
        }

        internal override void SendOnDestroy()
        {
            StopAllCoroutines();
            if (m_Awoken) EngineLoop.SendMessage(this, EngineLoop.Msg.OnDestroy);
        }

        // ---- Coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_GameObject != null && !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            m_Coroutines.Add(co);
            EngineLoop.AddCoroutine(co);
            co.Advance();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_Coroutines.ToArray())
            {
                if (co.m_Routine == routine) co.Stop();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_Coroutines.ToArray()) co.Stop();
            m_Coroutines.Clear();
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
