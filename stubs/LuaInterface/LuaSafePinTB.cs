// Stand-in for the game's pinned Lua tables: the numbers live in a pinned managed array that C# reads and
// writes directly, and Lua reads and writes through its own table (LuaSafePinTB.Pin(idx, t) in Lua).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LuaInterface;

public class LuaSafePinTB
{
    /// <summary>One pinned array: slot i is Lua's t[i].</summary>
    internal class PinnedArray
    {
        internal double[] data;

        internal PinnedArray(int size)
        {
            data = GC.AllocateArray<double>(size + 1, true);
        }

        internal void Resize(int size)
        {
            if (size + 1 > data.Length)
            {
                double[] grown = GC.AllocateArray<double>(size + 1, true);
                Array.Copy(data, grown, data.Length);
                data = grown;
            }
        }
    }

    /// <summary>Arrays Lua pinned and C# has not taken yet, by pin index.</summary>
    static readonly Dictionary<int, PinnedArray> pinned = new Dictionary<int, PinnedArray>();

    PinnedArray mArray;

    /// <summary>Takes the table Lua pinned at pinIdx (or a new array when none waits there) with at least size slots.</summary>
    public LuaSafePinTB(int size, int pinIdx)
    {
        lock (pinned)
        {
            if (pinned.TryGetValue(pinIdx, out mArray))
            {
                pinned.Remove(pinIdx);
            }
            else
            {
                mArray = new PinnedArray(size);
            }
        }
        mArray.Resize(size);
    }

    public double GetDouble(int idx)
    {
        return mArray.data[idx];
    }

    public void SetDouble(int idx, double val)
    {
        mArray.data[idx] = val;
    }

    public int GetInt(int idx)
    {
        return (int)mArray.data[idx];
    }

    public void SetInt(int idx, int val)
    {
        mArray.data[idx] = val;
    }

    public void Resize(int size)
    {
        mArray.Resize(size);
    }

    /// <summary>The address of the array waiting at pinIdx, or zero.</summary>
    internal static IntPtr GetPinnedArray(int pinIdx)
    {
        lock (pinned)
        {
            PinnedArray array;
            return pinned.TryGetValue(pinIdx, out array) ? Marshal.UnsafeAddrOfPinnedArrayElement(array.data, 0) : IntPtr.Zero;
        }
    }

    /// <summary>Lua: Pin(idx, t) moves t[1..#t] into a new pinned array at idx; t then reads it through its metatable.</summary>
    internal static int PinTake(IntPtr L)
    {
        int idx = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaTable check = LuaScriptMgr.GetLuaTable(L, 2);
        check.Dispose();
        int n = (int)LuaNative.lua_rawlen(L, 2);
        PinnedArray array = new PinnedArray(n);
        for (int i = 1; i <= n; i++)
        {
            LuaNative.lua_rawgeti(L, 2, i);
            array.data[i] = LuaNative.lua_tonumberx(L, -1, IntPtr.Zero);
            LuaNative.lua_pop(L, 1);
            LuaNative.lua_pushnil(L);
            LuaNative.lua_rawseti(L, 2, i);
        }
        lock (pinned)
        {
            pinned[idx] = array;
        }
        LuaScriptMgr.PushObject(L, array);
        return 1;
    }

    internal static int PinGet(IntPtr L)
    {
        PinnedArray array = (PinnedArray)LuaScriptMgr.GetLuaObject(L, 1);
        long i = LuaNative.lua_isinteger(L, 2) != 0 ? LuaNative.lua_tointegerx(L, 2, IntPtr.Zero) : -1;
        if (i < 0 || i >= array.data.Length)
        {
            LuaNative.lua_pushnil(L);
        }
        else
        {
            LuaScriptMgr.PushNumber(L, array.data[i]);
        }
        return 1;
    }

    internal static int PinSet(IntPtr L)
    {
        PinnedArray array = (PinnedArray)LuaScriptMgr.GetLuaObject(L, 1);
        if (LuaNative.lua_isinteger(L, 2) == 0 || LuaNative.lua_tointegerx(L, 2, IntPtr.Zero) < 0)
        {
            throw new LuaException("a pinned table takes integer keys from 0");
        }
        int i = (int)LuaNative.lua_tointegerx(L, 2, IntPtr.Zero);
        array.Resize(i);
        array.data[i] = LuaNative.lua_type(L, 3) == (int)LuaTypes.LUA_TNIL ? 0 : LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    internal static int PinLen(IntPtr L)
    {
        PinnedArray array = (PinnedArray)LuaScriptMgr.GetLuaObject(L, 1);
        LuaNative.lua_pushinteger(L, array.data.Length - 1);
        return 1;
    }
}
