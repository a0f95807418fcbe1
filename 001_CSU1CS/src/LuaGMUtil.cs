/*
 * Static debug commands. They hide scene objects and switch renderers by layer or scene name,
 * print pool, asset and translator statistics, run Lua and .NET garbage collection, and configure
 * a leak detector. Others set quality, fog-of-war and profiler flags, or run small benchmarks of
 * C# loops, native calls, pinned Lua tables and ILRuntime. Two pieces of shared state tie calls
 * together: InitILRunTime must create appdomain before TestILRunTime, and LuaBeginGCProfiler must
 * come before LuaEndGCProfiler on the shared profiler.
 */
using ILRuntime.Runtime.Intepreter;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime;
using CSU1CS;

/*
* brief:	适用于Lua的工具方法
*/
public class LuaGMUtil
{
	//用来测试核心数据结构访问
	private static IntPtr testarr;
	/// <summary>
	/// Created once by InitILRunTime and kept for the rest of the run. TestILRunTime invokes
	/// through it.
	/// </summary>
	private static ILRuntime.Runtime.Enviorment.AppDomain appdomain;

    public static void TerrainHide()
    {
        Terrain terrain = Terrain.activeTerrain;
        terrain.gameObject.SetActive(false);
    }

    public static void PrintBGPool()
    {
        BGObjectPoolManager.GetInstance().PrintDebugInfo();
    }

    public static void ParticleLodSet()
    {
        BGObjectPoolManager.GetInstance().SetParticleLod();
    }

    public static void DetectLeakSetMode(int mode)
    {
        // Does nothing when no WELLANODetectLeak is found. Otherwise its object and component are
        // switched on before the mode is set.
        WELLANODetectLeak detectLeakScript = GameObject.FindObjectOfType<WELLANODetectLeak>();
        if (detectLeakScript != null)
        {
            detectLeakScript.gameObject.SetActive(true);
            detectLeakScript.enabled = true;
            detectLeakScript.detectMode = mode;
        }
    }

    public static void DetectLeakSetLuaInfo(int luaMemKB, int classCount, int luaobjCount, int csobjCount)
    {
        WELLANODetectLeak detectLeakScript = GameObject.FindObjectOfType<WELLANODetectLeak>();
        detectLeakScript.SetLuaInfo(luaMemKB, classCount, luaobjCount, csobjCount);
    }

    //full gc
    public static void DetectLeakFullGC()
    {
        // A full Lua collection runs first, then a full .NET collection across all generations.
        LuaDLL.lua_gc_32(LuaScriptMgr.GetL(), LuaGCOptions.LUA_GCCOLLECT, 0);
        GC.Collect();
    }

    //step gc
    public static void DetectLeakStepGC()
    {
        LuaDLL.lua_gc_32(LuaScriptMgr.GetL(), LuaGCOptions.LUA_GCSTEP, 1);
        GC.Collect(0); //生成gc快照文件后清除这层也释放掉mono gc
    }

    public static void LogPoolErr()
    {
        BGObjectPoolManager.Instance.LogErrEntry();
    }

    /// <summary>
    /// 用于测试清除内存的能力
    /// </summary>
    public static void ClearMem()
    {
        // FastClearMem differs from this only by skipping Resources.UnloadUnusedAssets. That call
        // is asynchronous and nothing here waits for it.
        GC.Collect();
        Resources.UnloadUnusedAssets();
        LuaScriptMgr.ClearObjectTranslator();
    }

    public static void FastClearMem()
    {
        GC.Collect();
        LuaScriptMgr.ClearObjectTranslator();
    }
	
	public static void ClearLuaFunctionRef(LuaFunction func)
	{
		// Disposes the Lua function reference that was passed in, so the same LuaFunction object
		// should not be called afterwards.
		func.Dispose();
	}

    public static void PrintObjectPoolStat()
    {
        BGObjectPoolManager.Instance.PrintState();
    }

    public static void PrintLogMemUse()
    {
        BGObjectPoolManager.Instance.LogMemUse();
    }

    public static void PrintLoadedAssets()
    {
        BGAssetBundleManager.StatLoadedAssets();
    }

    public static void CheckAssetBundleDependenciesConflict(LuaTable conflicts)
    {
    }

    public static void GetRelateBundles(string bundleName)
    {
    }

    public static void SceneLoad(string path)
    {
        SceneManager.LoadScene(path);
    }

    public static void PrintLuaObjectTranslator()
    {
        ObjectTranslator.PrintObjectsCount();
    }

    public static void PrintRefrencedAssetBetweenBundle(string bundleA, string bundleB)
    {
        AssetBundleTools.GetRefrencedAssetBetweenBundle(bundleA, bundleB);
    }

    public static string[] GetAllUnitSkinPrefabs()
    {
        string[] allPrefabs = null;
        return allPrefabs;
    }

    public static void ForceLowMemory()
    {
        LowMemChecker.ForceLowMemory();
    }

    public static int LowMemoryCounter()
    {
        return LowMemChecker.MemoryWarningCounter;
    }

    public static void SetUnitGMQuality(string level)
    {
        BGResCacheManager.Instance.SetUnitGMQuality(level);
    }

    public static void SetEfxGMQuality(string level)
    {
        BGResCacheManager.Instance.SetEfxGMQuality(level);
    }

    /// <summary>
    /// One profiler instance is shared by LuaBeginGCProfiler and LuaEndGCProfiler. End stops it and
    /// then saves the result, so Begin has to come first.
    /// </summary>
    static LuaGCProfiler sLuaGCProfiler = new LuaGCProfiler();

    public static void SetFOW(float updateFrequency, float textureBlendTime, int blurIter)
    {
        // Writes three settings straight onto the FOW object in the scene, with no range checks.
        U1SceneObjs.FOW.updateFrequency = updateFrequency;
        U1SceneObjs.FOW.textureBlendTime = textureBlendTime;
        U1SceneObjs.FOW.blurIterations = blurIter;
    }
#region 热更性能测试GM
    public static void LuaBeginGCProfiler()
    {
        sLuaGCProfiler.BeginProfile(LuaScriptMgr.lua.L);
    }

    public static void LuaEndGCProfiler()
    {
        sLuaGCProfiler.EndProfile();
        sLuaGCProfiler.SaveReuslt();
    }
    //空函数调用
    public static void TestCSharpEmptyFunc()
    {
    }
    //C#循环运算
    static int testCsharpVal = 1;
    public static void TestCSharpLoop(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Each pass turns v into -v + v + -v, which is -v, so the value just flips sign.
            // Starting from 1, an even count leaves 1 and an odd count leaves -1.
            testCsharpVal = testCsharpVal * -1 + testCsharpVal + testCsharpVal * -1;
        }
    }

    public static void TestScriptCrash()
    {
        GameObject gobj = null;
        // Reading transform through a null reference throws first, so the throw on the next line
        // is never reached.
        gobj.transform.SetParent(null);
        throw new WELLANONullException();
    }

    public static void TestScriptCrashEx(int type)
    {
        // Type 1 logs a caught null-reference error and type 2 logs a caught WELLANONullException.
        // Type 3 logs it and then rethrows it as a LuaScriptException to the caller. Any other
        // value does nothing.
        if(type == 1)
        {
            try
            {
                GameObject gobj = null;
                gobj.transform.SetParent(null);
            }
            catch (Exception e)
            {
                WELLANOLogBase.LogErr(e.ToString());
            }
        }else if( type == 2)
        {
            try
            {
                throw new WELLANONullException();
            }
            catch (Exception e)
            {
                WELLANOLogBase.LogErr(e.ToString());
            }
        }
        else if (type == 3)
        {
            try
            {
                throw new WELLANONullException();
            }
            catch (Exception e)
            {
                WELLANOLogBase.LogErr(e.ToString());
                throw new LuaScriptException(e.ToString(), "src TestScriptCrashEx");
            }
        }
    }
    //c#循环调用c
    public static void TestCSharpLoopCallC(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Each call overwrites the same static field. Only the cost of calling into native
            // code over count iterations is exercised.
            testarr = LuaJitAdapter.wellano_c_get_pinned_array(1);
        }
    }

    //message queue通信
    public static void TestCallByLuaTableMessageQueue(int x, int y)
    {
    }

    public static void TestCallByLuaTableMessageQueue(int x)
    {
    }

    /// <summary>
    /// Reads the first eight numbers of the table Lua pinned at index 1, as "v1,v2,...".
    /// </summary>
    public static string TestPinLuaTable()
    {
        LuaSafePinTB tb = new LuaSafePinTB(8, 1);
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Indices run from 1 to 8, matching Lua's 1-based tables, and a comma comes before every
        // value but the first. A table holding 1 to 8 would give "1,2,3,4,5,6,7,8".
        for (int i = 1; i <= 8; i++)
        {
            if (i > 1)
            {
                sb.Append(',');
            }
            sb.Append(tb.GetDouble(i));
        }
        return sb.ToString();
    }

    // ilruntime测试 
    public static void InitILRunTime()
    {
        // Later calls return early, so the assembly file is loaded only once per run.
        if(appdomain != null)
        {
            return;
        }
        appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        appdomain.LoadAssemblyFile(WELLANOFileUtil.GetFileAbsPath("c.dat"));
    }

    public static void TestILRunTime(int count)
    {
        // Calls the static DoSomeThing method with no instance, passing 1 and count as its
        // arguments. The returned object is logged with count.
        object val = appdomain.Invoke("testlib.ILRunTimeTestPerf", "DoSomeThing", null, 1, count);
        Debug.Log("TestILRunTime count:" + count + " val:" + val);
    }
#endregion

    public static void EnableRendererWithLayer(string layerName, bool enable)
    {
        // NameToLayer returns -1 for an unknown name. No object has layer -1, so an unknown name
        // changes nothing.
        int layerNumber  = LayerMask.NameToLayer(layerName);
        GameObject[] gos = GameObject.FindObjectsOfType<GameObject>();
        for (int i = 0; i < gos.Length; i++)
        {
            // Only a Renderer on the object itself is switched. Because every object on the layer
            // is visited, renderers on children are reached through their own layer.
            if (gos[i].layer == layerNumber)
            {
                Renderer rd = gos[i].GetComponent<Renderer>();
                if (rd != null)
                {
                    rd.enabled = enable;
                }
            }
        }
    }

    public static void StopFastDecalRendering(bool stop)
    {
        // All four decal classes share one static flag value, so they stop or resume rendering
        // together.
        BGCUFastDecalCtrl.stopRendering = stop;
        BGCUFastDecalSpawner.stopRendering = stop;
        FastDecalsRenderer.stopRendering = stop;
        FastDecalsAtlasRenderer.stopRendering = stop;
    }

    public static void EnableEnvRendererInScene(bool enable)
    {
        // A default Scene serves as the empty value, so objects whose scene equals it are skipped.
        Scene lastScene = new Scene();
        Scene emptyScene = lastScene;
        GameObject[] gos = GameObject.FindObjectsOfType<GameObject>();
        for (int i = 0; i < gos.Length; i++)
        {
            if(gos[i].scene != emptyScene)
            {
                lastScene = gos[i].scene;
                // Contains is case-sensitive, so only scenes whose name includes "Demo" exactly as
                // written have their renderers switched.
                if(lastScene.name.Contains("Demo"))
                {
                    Renderer rd = gos[i].GetComponent<Renderer>();
                    if (rd != null)
                    {
                        rd.enabled = enable;
                    }
                }
            }
        }
    }

    public static void CreateEmptyEffect(bool enable)
    {
        BGResCacheManager.Instance.createEmptyEfx = enable;
    }

    public static void EnableLuaDeadloopCheck(bool enable)
    {
        LuaFunction.CheckDeadLoop = enable;
    }

    public static void EnableCSharpDeadloopCheck(bool enable)
    {
        GSEG.WELLANODeadlockDetector.Init();
    }

    // GGG C# Profile
    public static void GGGEnableCSProfile(bool enable, bool detail)
    {
        // The two flags are set independently, so detail can be true while profiling is off.
        CSU1Profiler.enableProfile = enable;
        CSU1Profiler.detailProfile = detail;
    }
}
