// Stand-in for the Unity player loop: the start program and tests drive frames, quit and reset through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        internal enum Msg { Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, OnApplicationQuit, OnApplicationPause, Count }

        struct PendingDestroy
        {
            public Object obj;
            public float time;
        }

        const BindingFlags kMethodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<PendingDestroy> s_PendingDestroy = new List<PendingDestroy>();
        static readonly Dictionary<Type, MethodInfo[]> s_MessageCache = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_UserMethodCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // Set by Application.Quit(); the start program reads it to end its loop.
        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Unlike Unity's player loop, a frame here has no FixedUpdate, physics or rendering step,
        /// and its deltaTime comes from the caller.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            AsyncOperation.UpdateAll();
            MonoBehaviour[] behaviours = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_OnEnableSent && !mb.m_Destroyed && !mb.m_Started)
                {
                    mb.m_Started = true;
                    SendMessage(mb, Msg.Start);
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_OnEnableSent && !mb.m_Destroyed && mb.m_Started) SendMessage(mb, Msg.Update);
            }
            StepCoroutines(false);
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_OnEnableSent && !mb.m_Destroyed && mb.m_Started) SendMessage(mb, Msg.LateUpdate);
            }
            StepCoroutines(true);
            ProcessDestroys(false);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        // OnApplicationPause(paused) on every active behaviour.
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Awoken && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) SendMessage(mb, Msg.OnApplicationPause, paused);
            }
        }

        public static void Quit()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Awoken && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) SendMessage(mb, Msg.OnApplicationQuit);
            }
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (!go.m_Destroyed && go.transform.m_Parent == null) Object.DestroyNow(go);
            }
            ProcessDestroys(true);
            if (PlayerPrefs.s_Values != null) PlayerPrefs.Save();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
        }

        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            GameObject.s_All.Clear();
            foreach (MonoBehaviour mb in s_Behaviours) mb.m_Destroyed = true;
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            QuitRequested = false;
            AsyncOperation.ResetAll();
            Time.Reset();
        }

        internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new PendingDestroy { obj = obj, time = Time.time + t });
        }

        static void ProcessDestroys(bool all)
        {
            for (int pass = 0; pass < 16 && s_PendingDestroy.Count > 0; pass++)
            {
                List<PendingDestroy> due = s_PendingDestroy.FindAll(p => all || p.time <= Time.time);
                if (due.Count == 0) break;
                s_PendingDestroy.RemoveAll(p => all || p.time <= Time.time);
                foreach (PendingDestroy p in due) Object.DestroyNow(p.obj);
            }
        }

        // ---- Coroutines ----

        internal static void AddCoroutine(Coroutine co) { s_Coroutines.Add(co); }

        static void StepCoroutines(bool endOfFrame)
        {
            Coroutine[] list = s_Coroutines.ToArray();
            foreach (Coroutine co in list)
            {
                if (co.IsReady(endOfFrame)) co.Advance();
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- Messages ----

        static readonly string[] s_MessageNames = Enum.GetNames(typeof(Msg));

        static MethodInfo[] GetMessages(Type type)
        {
            MethodInfo[] methods;
            if (s_MessageCache.TryGetValue(type, out methods)) return methods;
            methods = new MethodInfo[(int)Msg.Count];
            for (int i = 0; i < methods.Length; i++)
            {
                Msg msg = (Msg)i;
                Type[] args = msg == Msg.OnApplicationPause ? new Type[] { typeof(bool) } : Type.EmptyTypes;
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethod(s_MessageNames[i], kMethodFlags, null, args, null);
                    if (m != null)
                    {
                        methods[i] = m;
                        break;
                    }
                }
            }
            s_MessageCache[type] = methods;
            return methods;
        }

        internal static void SendMessage(MonoBehaviour mb, Msg msg) { SendMessage(mb, msg, null); }

        static void SendMessage(MonoBehaviour mb, Msg msg, object arg)
        {
            MethodInfo m = GetMessages(mb.GetType())[(int)msg];
            if (m == null) return;
            object result = Call(mb, m, arg == null ? null : new object[] { arg });
            IEnumerator routine = result as IEnumerator;
            if (routine != null && msg == Msg.Start && !mb.m_Destroyed) mb.StartCoroutine(routine);
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        static MethodInfo FindUserMethod(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo found;
            if (s_UserMethodCache.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(kMethodFlags))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_UserMethodCache[key] = found;
            return found;
        }

        // Calls the named method of a behaviour (SendMessage); false when it has none.
        internal static bool SendUserMessage(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = FindUserMethod(mb.GetType(), name);
            if (m == null) return false;
            Call(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
            return true;
        }
    }
}
