// Stand-in for the game's native Lua adapter: the address of a table pinned from Lua.
using System;

namespace LuaInterface
{
    public static class LuaJitAdapter
    {
        public static IntPtr wellano_c_get_pinned_array(int pinIdx)
        {
            return LuaSafePinTB.GetPinnedArray(pinIdx);
        }
    }
}
