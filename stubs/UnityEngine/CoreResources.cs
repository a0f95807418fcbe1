// Stand-in for UnityEngine.Resources, AssetBundle and Caching: no packed assets, so loads give blank placeholder assets
// (data/resources.txt beside the assemblies lists the assets of the folders it names; other folders' art is not shipped, any name loads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
    public static partial class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // The asset at the path: a GameObject prefab named after it for GameObject (or untyped) loads, a Material for an untyped ".mat" path, a blank object of the type otherwise.
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null || !Exists(path)) return null;
            Type type = systemTypeInstance != typeof(Object) ? systemTypeInstance : path.EndsWith(".mat") ? typeof(Material) : typeof(GameObject);
            string key = type.FullName + ":" + path;
            Object asset;
            if (s_Assets.TryGetValue(key, out asset) && asset) return asset;
            asset = CreatePlaceholder(type, Path.GetFileName(path));
            if (asset != null) s_Assets[key] = asset;
            return asset;
        }

        internal static Object CreatePlaceholder(Type type, string name)
        {
            if (type == typeof(GameObject))
            {
                GameObject go = new GameObject(name);
                go.MakeAsset();
                return go;
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)) return null;
            Object obj;
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
            {
                obj = (Object)ctor.Invoke(null);
            }
            else
            {
                obj = (Object)RuntimeHelpers.GetUninitializedObject(type);
                obj.m_InstanceID = Interlocked.Increment(ref s_PlaceholderIDs) + 1000000000;
            }
            obj.name = name;
            return obj;
        }

        static int s_PlaceholderIDs;

        static HashSet<string> s_Listed, s_ListedFolders;

        // A path in a folder that the resource list names exists only when listed.
        static bool Exists(string path)
        {
            if (s_Listed == null)
            {
                string file = Path.Combine(AppContext.BaseDirectory, "data", "resources.txt");
                s_Listed = new HashSet<string>(File.Exists(file) ? File.ReadAllLines(file) : new string[0]);
                s_Listed.Remove("");
                s_ListedFolders = new HashSet<string>();
                foreach (string p in s_Listed) s_ListedFolders.Add(Path.GetDirectoryName(p));
            }
            return s_Listed.Contains(path) || !s_ListedFolders.Contains(Path.GetDirectoryName(path));
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public partial class AssetBundle : Object
    {
        string m_Path;

        AssetBundle() { }

        // No bundle format is read: a bundle exists when its file does.
        public static AssetBundle LoadFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            AssetBundle bundle = new AssetBundle();
            bundle.m_Path = path;
            bundle.name = Path.GetFileName(path);
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest req = new AssetBundleCreateRequest();
            req.m_Bundle = LoadFromFile(path);
            return req;
        }

        // Its contents are unknown; every name gives a placeholder asset, as Resources does.
        public bool Contains(string name) { return true; }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            return Resources.Load(Path.GetFileNameWithoutExtension(m_Path) + "/" + name, type);
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest req = new AssetBundleRequest();
            req.m_Asset = LoadAsset(name, type);
            return req;
        }

        public Object[] LoadAllAssets() { return new Object[0]; }

        public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
    }

    public partial class AssetBundleRequest : ResourceRequest
    {
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;

        public AssetBundle assetBundle { get { return m_Bundle; } }
    }

    public static partial class Caching
    {
        public static bool ClearCache() { return true; }

        [Obsolete("use ClearCache")]
        public static bool CleanCache() { return true; }
    }
}
