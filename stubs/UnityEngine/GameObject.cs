// Stand-in for UnityEngine.GameObject: a named node with components, a tag, a layer and active flags.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        // Every live GameObject, in creation order.
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        internal bool m_IsAsset;
        int m_SceneHandle;
        int m_Layer;
        string m_Tag = "Untagged";

        public GameObject() : this(typeof(Transform), "New Game Object") { }

        public GameObject(string name) : this(typeof(Transform), name) { }

        public GameObject(string name, params Type[] components) : this(typeof(Transform), name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(Type transformType, string name)
        {
            this.name = name;
            m_SceneHandle = SceneManager.GetActiveScene().m_Handle;
            m_Transform = (Transform)Component.Create(transformType, this);
            m_Components.Add(m_Transform);
            s_All.Add(this);
        }

        // A prefab asset: out of the scene, never active, so its components get no messages.
        internal void MakeAsset()
        {
            m_IsAsset = true;
            s_All.Remove(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public int layer
        {
            get { return m_Layer; }
            // Any int is stored here, unlike Unity, which rejects a layer outside 0 to 31 with an
            // error.
            set { m_Layer = value; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string becomes the tag here, and null gives Untagged, unlike Unity, which throws
            // when the tag is not defined in the project's tag list.
            set { m_Tag = value ?? "Untagged"; }
        }

        public Scene scene
        {
            get
            {
                GameObject root = m_Transform.root.gameObject;
                return root.m_DontDestroyOnLoad ? SceneManager.s_DontDestroyScene : SceneManager.GetSceneByHandle(root.m_SceneHandle);
            }
        }

        public bool CompareTag(string tag) { return m_Tag == tag; }

        // ---- Active state ----

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                GameObject root = this;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                {
                    root = t.gameObject;
                    if (!root.m_ActiveSelf) return false;
                }
                return !m_Destroyed && !root.m_IsAsset;
            }
        }

        [Obsolete("use activeSelf / SetActive")]
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (before == after) return;
            if (after) SendHierarchyActivated();
            else SendHierarchyDeactivated();
        }

        // Awake/OnEnable to the components of this object and its active children, which have just become active.
        internal void SendHierarchyActivated()
        {
            Component[] comps = m_Components.ToArray();
            foreach (Component c in comps)
            {
                if (!c.m_Destroyed && activeInHierarchy) c.OnHierarchyActivated();
            }
            Transform[] children = m_Transform.m_Children.ToArray();
            foreach (Transform child in children)
            {
                if (child.gameObject.m_ActiveSelf && activeInHierarchy) child.gameObject.SendHierarchyActivated();
            }
        }

        internal void SendHierarchyDeactivated()
        {
            Component[] comps = m_Components.ToArray();
            foreach (Component c in comps)
            {
                if (!c.m_Destroyed) c.OnHierarchyDeactivated();
            }
            Transform[] children = m_Transform.m_Children.ToArray();
            foreach (Transform child in children)
            {
                if (child.gameObject.m_ActiveSelf) child.gameObject.SendHierarchyDeactivated();
            }
        }

        // ---- Components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                {
                    if (req != null && GetComponent(req) == null) AddComponent(req);
                }
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (!componentType.IsInstanceOfType(m_Transform)) m_Transform.ReplaceBy(componentType);
                return m_Transform;
            }
            Component c = Component.Create(componentType, this);
            m_Components.Add(c);
            if (activeInHierarchy) c.OnHierarchyActivated();
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T) return (T)(object)c;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                {
                    if (t.Name == type || t.FullName == type) return c;
                }
            }
            return null;
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            GetComponents(list);
            return list.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components)
            {
                if (c is T) results.Add((T)(object)c);
            }
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return default(T);
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in m_Transform.m_Children)
            {
                found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component found = GetComponent(type);
            if (found != null) return found;
            foreach (Transform child in m_Transform.m_Children)
            {
                found = child.gameObject.GetComponentInChildren(type, includeInactive);
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            GetComponentsInChildren(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            CollectInChildren(includeInactive, results);
        }

        void CollectInChildren<T>(bool includeInactive, List<T> results)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
            {
                if (c is T) results.Add((T)(object)c);
            }
            foreach (Transform child in m_Transform.m_Children) child.gameObject.CollectInChildren(includeInactive, results);
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> all = new List<Component>();
            CollectInChildren(includeInactive, all);
            return all.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                Component found = t.gameObject.GetComponent(type);
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            GetComponentsInParent(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.m_Components)
                {
                    if (c is T) results.Add((T)(object)c);
                }
            }
        }

        // ---- Messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && EngineLoop.SendUserMessage(mb, methodName, value)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            // Each object is sent DontRequireReceiver, so no missing-receiver error is ever logged
            // here, whatever options is. Unity logs one under RequireReceiver when nothing in the
            // hierarchy receives the message.
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.BroadcastMessage(methodName, parameter, options);
        }

        // ---- Destroy ----

        internal void DestroyGameObject()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy) SendHierarchyDeactivated();
            Transform parent = m_Transform.m_Parent;
            if (parent != null) parent.m_Children.Remove(m_Transform);
            m_Transform.m_Parent = null;
            DestroyTree();
        }

        void DestroyTree()
        {
            foreach (Component c in m_Components.ToArray())
            {
                c.SendOnDestroy();
                c.m_Destroyed = true;
            }
            m_Destroyed = true;
            s_All.Remove(this);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.gameObject.DestroyTree();
        }

        // ---- Find ----

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool absolute = name[0] == '/';
            string[] parts = name.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            string rest = string.Join("/", parts, 1, parts.Length - 1);
            foreach (GameObject go in s_All)
            {
                if (go.m_Destroyed || go.name != parts[0]) continue;
                if (absolute && go.m_Transform.m_Parent != null) continue;
                Transform t = parts.Length == 1 ? go.m_Transform : go.m_Transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_All)
            {
                // A tag that is not defined gives an empty array here, unlike Unity, which throws
                // for such a tag.
                if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy) list.Add(go);
            }
            return list.ToArray();
        }
    }
}
