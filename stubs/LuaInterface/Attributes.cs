// Stand-in for uLua's attributes: marks for native callbacks and for members not exported to Lua.
using System;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

public class NoToLuaAttribute : Attribute
{
}
