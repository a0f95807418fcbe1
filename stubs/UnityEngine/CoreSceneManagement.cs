// Stand-in for UnityEngine.SceneManagement: scenes are named groups of root objects; loading adds an empty scene, unloading destroys its objects.
using System.Collections.Generic;
using System.IO;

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
        string m_Name;
        string m_Path;

        internal Scene(int handle, string path)
        {
            m_Handle = handle;
            m_Path = path;
            m_Name = Path.GetFileNameWithoutExtension(path);
        }

        public string name { get { return m_Name; } }
        public string path { get { return m_Path; } }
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
        static int s_Active = 1;
        static int s_NextHandle = 2;
        internal static readonly Scene s_DontDestroyScene = new Scene(-1, "DontDestroyOnLoad");

        public static int sceneCount { get { return s_Scenes.Count; } }

        public static Scene GetActiveScene() { return GetSceneByHandle(s_Active); }
        public static Scene GetSceneAt(int index) { return s_Scenes[index]; }

        internal static Scene GetSceneByHandle(int handle)
        {
            foreach (Scene s in s_Scenes)
            {
                if (s.m_Handle == handle) return s;
            }
            return new Scene();
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (Scene s in s_Scenes)
            {
                if (s.name == name) return s;
            }
            return new Scene();
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!s_Scenes.Contains(scene)) return false;
            s_Active = scene.m_Handle;
            return true;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            // Unlike Unity, which needs the scene in the build and finishes the load on the next
            // frame, any name loads here at once, as an empty scene.
            Scene scene = new Scene(s_NextHandle++, sceneName);
            if (mode == LoadSceneMode.Single)
            {
                foreach (Scene old in s_Scenes.ToArray()) Unload(old);
                s_Active = scene.m_Handle;
                Time.LevelLoaded();
            }
            s_Scenes.Add(scene);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_OnActivate = () => LoadScene(sceneName, mode);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            Scene scene = GetSceneByName(sceneName);
            if (scene.IsValid() && s_Scenes.Count > 1)
            {
                // The unload happens at once here, where Unity spreads it over later frames.
                Unload(scene);
                if (s_Active == scene.m_Handle) s_Active = s_Scenes[0].m_Handle;
            }
            return new AsyncOperation();
        }

        static void Unload(Scene scene)
        {
            foreach (GameObject go in scene.GetRootGameObjects()) Object.Destroy(go);
            s_Scenes.Remove(scene);
        }
    }
}
