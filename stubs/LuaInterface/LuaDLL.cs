// Stand-in for uLua's LuaDLL: the native calls the wrappers make, over Lua 5.4 (LuaNative).
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    public static class LuaDLL
    {
        /// <summary>
        /// Raises a script error. It throws instead of jumping (a longjmp through .NET frames
        /// crashes), and the function entry point turns the exception into a Lua error.
        /// </summary>
        public static int luaL_error(IntPtr luaState, string message)
        {
            throw new LuaException(message);
        }

        public static LuaTypes lua_type(IntPtr luaState, int index)
        {
            return (LuaTypes)LuaNative.lua_type(luaState, index);
        }

        public static LuaTypes lua_type_32(IntPtr luaState, int index)
        {
            return (LuaTypes)LuaNative.lua_type(luaState, index);
        }

        public static int lua_gettop(IntPtr luaState)
        {
            return LuaNative.lua_gettop(luaState);
        }

        public static int lua_gettop_32(IntPtr luaState)
        {
            return LuaNative.lua_gettop(luaState);
        }

        public static double lua_tonumber(IntPtr luaState, int index)
        {
            return LuaNative.lua_tonumberx(luaState, index, IntPtr.Zero);
        }

        public static double lua_tonumber_32(IntPtr luaState, int index)
        {
            return LuaNative.lua_tonumberx(luaState, index, IntPtr.Zero);
        }

        public static bool lua_toboolean(IntPtr luaState, int index)
        {
            return LuaNative.lua_toboolean(luaState, index) != 0;
        }

        public static int lua_gc_32(IntPtr luaState, LuaGCOptions what, int data)
        {
            return LuaNative.lua_gc(luaState, (int)what, data);
        }
    }
}
