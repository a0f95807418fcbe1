// The start: does the engine's part and no more. It creates the blank scene objects the game looks up
// by name, adds U1Main to "/u1main" and runs the stand-in's frame loop for the frames asked.
// Usage: start [frames] [lua folder]; the Lua folder may also be given by U1_LUA_PATH.
using System;
using UnityEngine;

public static class Program
{
    public const float FrameTime = 1f / 30f;

    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 100;
        if (args.Length > 1)
        {
            Environment.SetEnvironmentVariable("U1_LUA_PATH", System.IO.Path.GetFullPath(args[1]));
        }
        Boot();
        for (int i = 0; i < frames && !EngineLoop.QuitRequested; i++)
        {
            EngineLoop.Frame(FrameTime);
        }
        EngineLoop.Quit();
        return 0;
    }

    /// <summary>
    /// The boot scene, with U1Main on "/u1main", as the engine loads it.
    /// </summary>
    public static void Boot()
    {
        CreateScene();
        new GameObject("u1main").AddComponent<U1Main>();
    }

    /// <summary>
    /// The objects of the boot scene that U1SceneObjs looks up.
    /// </summary>
    static void CreateScene()
    {
        GameObject uiRoot = new GameObject("u1_uiroot");
        AddCamera("uiCamera", uiRoot.transform);
        AddCamera("uiOverModelCamera", uiRoot.transform);
        GameObject dbgInfo = new GameObject("ui_dbginfo");
        dbgInfo.transform.SetParent(uiRoot.transform);
        GameObject fpsText = new GameObject("txt_fps");
        fpsText.transform.SetParent(dbgInfo.transform);
        fpsText.AddComponent<UnityEngine.UI.Text>();
        GameObject camPos = new GameObject("CamPosCtrl");
        AddCamera("mainCamera", camPos.transform).tag = "MainCamera";
        new GameObject("FowSystem").AddComponent<FOWSystem>();
    }

    static GameObject AddCamera(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.AddComponent<Camera>();
        return go;
    }
}
