using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads and unloads the additive scenes and remembers which are loaded. On a restart the loaded
/// scenes are recorded and unloaded in the next LateUpdate.
/// </summary>
public static class U1SceneManager
{
    static List<string> s_loadedScenes = new List<string>();
    static List<string> s_restartScenes = new List<string>();

    public static void SceneLoadAddictive(string path)
    {
        SceneManager.LoadScene(path, LoadSceneMode.Additive);
        s_loadedScenes.Add(path);
    }

    public static AsyncOperation SceneLoadAddictiveAsync(string path)
    {
        s_loadedScenes.Add(path);
        return SceneManager.LoadSceneAsync(path, LoadSceneMode.Additive);
    }

    public static void SceneUnload(string path)
    {
        s_loadedScenes.Remove(path);
        SceneManager.UnloadSceneAsync(path);
    }

    public static void RecordLoadingScenes()
    {
        s_restartScenes.AddRange(s_loadedScenes);
        s_loadedScenes.Clear();
    }

    public static void LateUpdate()
    {
        foreach (string path in s_restartScenes)
        {
            SceneManager.UnloadSceneAsync(path);
        }
        s_restartScenes.Clear();
    }
}
