// Stand-in for uLua's LuaState, LuaBase, LuaFunction and LuaTable: C# handles to Lua values held in the registry.
using System;
using System.Collections;
using System.Collections.Generic;
using static LuaInterface.LuaNative;

namespace LuaInterface
{
    public class LuaState
    {
        public IntPtr L;

        public LuaState(IntPtr luaState)
        {
            L = luaState;
        }
    }

    public abstract class LuaBase : IDisposable
    {
        protected int reference;
        protected ObjectTranslator translator;
        bool disposed;

        /// <summary>References the value at idx of L (any thread of the state).</summary>
        protected LuaBase(IntPtr L, int idx)
        {
            translator = ObjectTranslator.FromState(L);
            lua_pushvalue(L, idx);
            reference = luaL_ref(L, LUA_REGISTRYINDEX);
        }

        ~LuaBase()
        {
            translator.Unref(reference);
        }

        /// <summary>The reference is freed on the Lua thread, at the next LuaScriptMgr.Update.</summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                translator.Unref(reference);
                GC.SuppressFinalize(this);
            }
        }

        public void Release()
        {
            Dispose();
        }

        public int GetReference()
        {
            return reference;
        }

        internal void Push(IntPtr L)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
        }

        protected IntPtr L
        {
            get { return translator.L; }
        }

        /// <summary>Two handles are equal when they hold the same Lua value.</summary>
        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null)
            {
                return false;
            }
            Push(L);
            other.Push(L);
            // Equality is raw here, so an __eq metamethod is ignored; LuaInterface's compareRef
            // compares with lua_equal, which does use __eq.
            bool equal = lua_rawequal(L, -1, -2) != 0;
            lua_pop(L, 2);
            return equal;
        }

        /// <summary>
        /// This hashes the address of the Lua value, so two handles to one value hash alike;
        /// LuaInterface returns the registry reference number instead.
        /// </summary>
        public override int GetHashCode()
        {
            Push(L);
            int hash = lua_topointer(L, -1).GetHashCode();
            lua_pop(L, 1);
            return hash;
        }
    }

    public class LuaFunction : LuaBase
    {
        public static bool CheckDeadLoop;

        internal LuaFunction(IntPtr L, int idx) : base(L, idx)
        {
        }

        public object[] Call(params object[] args)
        {
            int top = BeginPCall();
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                LuaScriptMgr.PushVarObject(L, args[i]);
            }
            PCall(top, n);
            object[] results = PopValues(top);
            EndPCall(top);
            return results;
        }

        /// <summary>Pushes the error handler and the function; the arguments follow, then PCall.</summary>
        public int BeginPCall()
        {
            int top = lua_gettop(L);
            lua_rawgeti(L, LUA_REGISTRYINDEX, translator.tracebackRef);
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
            return top;
        }

        public void PCall(int oldTop, int args)
        {
            if (lua_pcall(L, args, LUA_MULTRET, oldTop + 1) != 0)
            {
                string err = LuaNative.ToString(L, -1) ?? "error object is not a string";
                lua_settop(L, oldTop);
                throw new LuaScriptException(err, "");
            }
        }

        public object[] PopValues(int oldTop)
        {
            object[] results = new object[lua_gettop(L) - oldTop - 1];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = LuaScriptMgr.GetVarObject(L, oldTop + 2 + i);
            }
            return results;
        }

        public void EndPCall(int oldTop)
        {
            lua_settop(L, oldTop);
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(IntPtr L, int idx) : base(L, idx)
        {
        }

        /// <summary>
        /// Keys are read and written raw and used whole, unlike LuaInterface, whose string indexer
        /// splits the key on dots and walks it with lua_gettable and lua_settable, so metamethods
        /// take part there.
        /// </summary>
        public object this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        public object this[int key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        object Get(object key)
        {
            Push(L);
            LuaScriptMgr.PushVarObject(L, key);
            lua_rawget(L, -2);
            object value = LuaScriptMgr.GetVarObject(L, -1);
            lua_pop(L, 2);
            return value;
        }

        void Set(object key, object value)
        {
            Push(L);
            LuaScriptMgr.PushVarObject(L, key);
            LuaScriptMgr.PushVarObject(L, value);
            lua_rawset(L, -3);
            lua_pop(L, 1);
        }

        public ICollection Keys
        {
            get
            {
                List<object> keys = new List<object>();
                Push(L);
                lua_pushnil(L);
                while (lua_next(L, -2) != 0)
                {
                    keys.Add(LuaScriptMgr.GetVarObject(L, -2));
                    lua_pop(L, 1);
                }
                lua_pop(L, 1);
                return keys;
            }
        }
    }
}
