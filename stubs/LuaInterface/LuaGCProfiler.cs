// Stand-in for the game's Lua GC profiler: Lua memory and time between BeginProfile and EndProfile.
using System;
using System.Diagnostics;

namespace LuaInterface
{
    public class LuaGCProfiler
    {
        IntPtr mL;
        int mBeginKB;
        int mEndKB;
        Stopwatch mWatch = new Stopwatch();

        public void BeginProfile(IntPtr L)
        {
            mL = L;
            mBeginKB = LuaDLL.lua_gc_32(L, LuaGCOptions.LUA_GCCOUNT, 0);
            mWatch.Restart();
        }

        public void EndProfile()
        {
            mWatch.Stop();
            mEndKB = LuaDLL.lua_gc_32(mL, LuaGCOptions.LUA_GCCOUNT, 0);
        }

        public void SaveReuslt()
        {
            UnityEngine.Debug.Log("Lua GC profile: " + mBeginKB + " KB -> " + mEndKB + " KB in " + mWatch.ElapsedMilliseconds + " ms");
        }
    }
}
