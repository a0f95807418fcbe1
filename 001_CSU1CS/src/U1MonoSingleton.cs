using UnityEngine;

/// <summary>
/// A component of which one lives for the whole game: Instance creates it on its own object the
/// first time it is asked for.
/// </summary>
public class U1MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject obj = new GameObject(typeof(T).Name);
                Object.DontDestroyOnLoad(obj);
                s_instance = obj.AddComponent<T>();
            }
            return s_instance;
        }
    }
}
