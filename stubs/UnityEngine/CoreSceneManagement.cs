// Stand-in for UnityEngine.SceneManagement: one loaded scene; loads change names only, no content is loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public partial struct Scene
    {
        internal int m_Handle;
        internal string m_Name;

        internal Scene(int handle, string name)
        {
            m_Handle = handle;
            m_Name = name;
        }

        public int handle { get { return m_Handle; } }
        public string name { get { return m_Name; } }
        public string path { get { return m_Name != null ? "Assets/Scenes/" + m_Name + ".unity" : null; } }

        public int rootCount { get { return GetRootGameObjects().Length; } }

        public bool IsValid() { return m_Handle != 0; }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in GameObject.s_All)
            {
                if (!go.m_Destroyed && go.transform.m_Parent == null && go.scene == this) roots.Add(go);
            }
            return roots.ToArray();
        }

        public static bool operator ==(Scene lhs, Scene rhs) { return lhs.m_Handle == rhs.m_Handle; }
        public static bool operator !=(Scene lhs, Scene rhs) { return lhs.m_Handle != rhs.m_Handle; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static partial class SceneManager
    {
        static readonly List<Scene> s_Scenes = new List<Scene> { new Scene(1, "main") };
        static int s_ActiveIndex;
        static int s_NextHandle = 2;
        internal static readonly Scene s_DontDestroyScene = new Scene(-1, "DontDestroyOnLoad");

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        public static int sceneCount { get { return s_Scenes.Count; } }

        public static Scene GetActiveScene() { return s_Scenes[s_ActiveIndex]; }
        public static Scene GetSceneAt(int index) { return s_Scenes[index]; }

        public static Scene GetSceneByName(string name)
        {
            foreach (Scene s in s_Scenes)
            {
                if (s.m_Name == name) return s;
            }
            return new Scene();
        }

        public static bool SetActiveScene(Scene scene)
        {
            int i = s_Scenes.IndexOf(scene);
            if (i < 0) return false;
            Scene old = s_Scenes[s_ActiveIndex];
            s_ActiveIndex = i;
            if (activeSceneChanged != null) activeSceneChanged(old, scene);
            return true;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Scene scene = new Scene(s_NextHandle++, sceneName);
            if (mode == LoadSceneMode.Single)
            {
                foreach (Scene old in s_Scenes.ToArray())
                {
                    if (sceneUnloaded != null) sceneUnloaded(old);
                }
                s_Scenes.Clear();
                s_ActiveIndex = 0;
            }
            s_Scenes.Add(scene);
            Time.LevelLoaded();
            if (sceneLoaded != null) sceneLoaded(scene, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_OnActivate = () => LoadScene(sceneName, mode);
            op.m_WaitsForActivation = true;
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadSceneAsync(GetSceneByName(sceneName)); }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            int i = s_Scenes.IndexOf(scene);
            if (i >= 0 && s_Scenes.Count > 1)
            {
                s_Scenes.RemoveAt(i);
                if (s_ActiveIndex >= s_Scenes.Count) s_ActiveIndex = 0;
                if (sceneUnloaded != null) sceneUnloaded(scene);
            }
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }
}
