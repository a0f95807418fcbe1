using UnityEngine;

/// <summary>
/// Leak detection (GM): while detectMode is not 0, every SetLuaInfo sample is logged with its
/// growth since the previous sample.
/// </summary>
public class WELLANODetectLeak : MonoBehaviour
{
    public int detectMode = 0;

    int lastLuaMemKB = 0;
    int lastClassCount = 0;
    int lastLuaObjCount = 0;
    int lastCSObjCount = 0;

    public void SetLuaInfo(int luaMemKB, int classCount, int luaobjCount, int csobjCount)
    {
        if (detectMode != 0)
        {
            WELLANOLog.LogInfo("DetectLeak lua " + luaMemKB + "KB (" + (luaMemKB - lastLuaMemKB) + ") classes " + classCount + " (" + (classCount - lastClassCount)
                + ") lua objs " + luaobjCount + " (" + (luaobjCount - lastLuaObjCount) + ") cs objs " + csobjCount + " (" + (csobjCount - lastCSObjCount) + ")");
        }
        lastLuaMemKB = luaMemKB;
        lastClassCount = classCount;
        lastLuaObjCount = luaobjCount;
        lastCSObjCount = csobjCount;
    }
}
