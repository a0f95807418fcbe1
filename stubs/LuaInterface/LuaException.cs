// Stand-in for uLua's script exceptions: the error a script raised, or a C# function raised for a script.
using System;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaScriptException : LuaException
    {
        string source;

        public LuaScriptException(string message, string source) : base(message)
        {
            this.source = source;
        }

        public override string Source
        {
            get { return source; }
        }
    }
}
