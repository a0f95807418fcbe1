// Stand-in for uLua's ObjectTranslator: C# objects as Lua userdata handles, the class tables, and the
// entry point of every C# function that Lua calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static LuaInterface.LuaNative;

namespace LuaInterface
{
    public unsafe class ObjectTranslator
    {
        // Helpers that run on the Lua side. C# functions are entered through wrap(): an exception
        // becomes (ERR, message) and the Lua closure raises it with error(), so no Lua error ever
        // jumps through a .NET frame. Class tables are the metatables of their objects; fields
        // are {getter, setter} pairs looked up through the base chain.
        const string Bootstrap = @"
local ERR = ...
local rawget, rawset, rawequal, getmetatable, setmetatable, error, tostring, select = rawget, rawset, rawequal, getmetatable, setmetatable, error, tostring, select
local bases, fields = {}, {}
local function check(...)
    if rawequal((...), ERR) then error((select(2, ...)), 2) end
    return ...
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
local function lookup(cls, k)
    repeat
        local v = rawget(cls, k)
        if v ~= nil then return v end
        local e = fields[cls] and fields[cls][k]
        if e then return nil, e end
        cls = bases[cls]
    until cls == nil
end
local function findfield(cls, k)
    repeat
        local e = fields[cls] and fields[cls][k]
        if e then return e end
        cls = bases[cls]
    until cls == nil
end
local function get(cls, obj, k)
    local v, e = lookup(cls, k)
    if e then
        if e[1] then return e[1](obj) end
        error(""field '"" .. tostring(k) .. ""' is write-only"", 3)
    end
    return v
end
local function set(cls, obj, k, v, raw)
    local e = findfield(cls, k)
    if e then
        if e[2] then return e[2](obj, k, v) end
        error(""field '"" .. tostring(k) .. ""' is read-only"", 3)
    end
    if not raw then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 3) end
    rawset(obj, k, v)
end
local statics = {
    __index = function(t, k) return get(t, t, k) end,
    __newindex = function(t, k, v) return set(t, t, k, v, true) end,
}
local function index(obj, k) return get(getmetatable(obj), obj, k) end
local function newindex(obj, k, v) return set(getmetatable(obj), obj, k, v, false) end
local function setup(cls, base, flds, gc, eq, str)
    bases[cls], fields[cls] = base, flds
    rawset(cls, '__index', index)
    rawset(cls, '__newindex', newindex)
    if rawget(cls, '__gc') == nil then rawset(cls, '__gc', gc) end
    if rawget(cls, '__eq') == nil then rawset(cls, '__eq', eq) end
    if rawget(cls, '__tostring') == nil then rawset(cls, '__tostring', str) end
    setmetatable(cls, statics)
end
local function makepin(take, pget, pset, plen)
    return function(idx, t)
        local ud = take(idx, t)
        return setmetatable(t, {
            __index = function(_, i) return pget(ud, i) end,
            __newindex = function(_, i, v) return pset(ud, i, v) end,
            __len = function() return plen(ud) end,
        })
    end
end
return wrap, setup, debug.traceback, setmetatable({}, { __mode = 'v' }), makepin
";

        static readonly List<ObjectTranslator> translators = new List<ObjectTranslator>();
        static LuaCSFunction[] functions = new LuaCSFunction[256];
        static int functionCount;
        static readonly object functionLock = new object();

        internal IntPtr L;
        int id;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeHandles = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly ConcurrentQueue<int> pendingUnrefs = new ConcurrentQueue<int>();
        int errRef, wrapRef, setupRef, cacheRef, gcRef, eqRef, tostringRef;
        internal int tracebackRef, makePinRef;

        internal ObjectTranslator(IntPtr luaState)
        {
            L = luaState;
            lock (translators)
            {
                translators.Add(this);
                id = translators.Count;
                *ExtraSpace(L) = (IntPtr)id;
            }

            lua_createtable(L, 0, 0);
            errRef = luaL_ref(L, LUA_REGISTRYINDEX);
            Load(L, Bootstrap, "=LuaInterface");
            lua_rawgeti(L, LUA_REGISTRYINDEX, errRef);
            lua_pcall(L, 1, 5, 0);
            makePinRef = luaL_ref(L, LUA_REGISTRYINDEX);
            cacheRef = luaL_ref(L, LUA_REGISTRYINDEX);
            tracebackRef = luaL_ref(L, LUA_REGISTRYINDEX);
            setupRef = luaL_ref(L, LUA_REGISTRYINDEX);
            wrapRef = luaL_ref(L, LUA_REGISTRYINDEX);
            gcRef = RefFunction(L, Collect);
            eqRef = RefFunction(L, Equal);
            tostringRef = RefFunction(L, ToLuaString);
        }

        internal static ObjectTranslator FromState(IntPtr L)
        {
            int index = (int)*ExtraSpace(L) - 1;
            lock (translators)
            {
                return translators[index];
            }
        }

        internal void Destroy()
        {
            lock (translators)
            {
                translators[id - 1] = null;
            }
        }

        public static void PrintObjectsCount()
        {
            lock (translators)
            {
                foreach (ObjectTranslator tr in translators)
                {
                    if (tr != null)
                    {
                        UnityEngine.Debug.Log("ObjectTranslator objects: " + (tr.objects.Count - tr.freeHandles.Count) + ", classes: " + tr.classRefs.Count);
                    }
                }
            }
        }

        internal static void Load(IntPtr L, string chunk, string name)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(chunk);
            Load(L, bytes, name);
        }

        internal static void Load(IntPtr L, byte[] bytes, string name)
        {
            int status;
            fixed (byte* p = bytes)
            {
                status = luaL_loadbufferx(L, p, (UIntPtr)bytes.Length, name, null);
            }
            if (status != 0)
            {
                string err = LuaNative.ToString(L, -1);
                lua_pop(L, 1);
                throw new LuaScriptException(err, name);
            }
        }

        /// <summary>Calls the function below nargs arguments with a traceback handler; throws on error.</summary>
        internal static void Call(IntPtr L, int nargs, int nresults)
        {
            int func = lua_gettop(L) - nargs;
            lua_rawgeti(L, LUA_REGISTRYINDEX, FromState(L).tracebackRef);
            lua_rotate(L, func, 1);
            if (lua_pcall(L, nargs, nresults, func) != 0)
            {
                string err = LuaNative.ToString(L, -1) ?? "error object is not a string";
                lua_settop(L, func - 1);
                throw new LuaScriptException(err, "");
            }
            lua_rotate(L, func, -1);
            lua_pop(L, 1);
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr L)
        {
            try
            {
                int id = (int)lua_tointegerx(L, lua_upvalueindex(1), IntPtr.Zero);
                return functions[id](L);
            }
            catch (Exception e)
            {
                lua_pushvalue(L, lua_upvalueindex(2));
                LuaNative.PushString(L, e is LuaException ? e.Message : e.ToString());
                return 2;
            }
        }

        /// <summary>Pushes f as a Lua function: the entry point with f's id, wrapped by the Lua-side check.</summary>
        internal void PushFunction(IntPtr L, LuaCSFunction f)
        {
            int id;
            lock (functionLock)
            {
                if (functionCount == functions.Length)
                {
                    LuaCSFunction[] grown = new LuaCSFunction[functions.Length * 2];
                    Array.Copy(functions, grown, functionCount);
                    functions = grown;
                }
                id = functionCount++;
                functions[id] = f;
            }
            lua_rawgeti(L, LUA_REGISTRYINDEX, wrapRef);
            lua_pushinteger(L, id);
            lua_rawgeti(L, LUA_REGISTRYINDEX, errRef);
            delegate* unmanaged[Cdecl]<IntPtr, int> entry = &Dispatch;
            lua_pushcclosure(L, (IntPtr)entry, 2);
            lua_pcall(L, 1, 1, 0);
        }

        int RefFunction(IntPtr L, LuaCSFunction f)
        {
            PushFunction(L, f);
            return luaL_ref(L, LUA_REGISTRYINDEX);
        }

        internal void Unref(int reference)
        {
            pendingUnrefs.Enqueue(reference);
        }

        /// <summary>Frees the references dropped by finalizers (they may run on any thread).</summary>
        internal void CollectRefs()
        {
            int reference;
            while (pendingUnrefs.TryDequeue(out reference))
            {
                luaL_unref(L, LUA_REGISTRYINDEX, reference);
            }
        }

        int AddObject(object o)
        {
            int h;
            if (freeHandles.Count > 0)
            {
                h = freeHandles.Pop();
                objects[h] = o;
            }
            else
            {
                h = objects.Count;
                objects.Add(o);
            }
            return h;
        }

        /// <summary>
        /// Pushes o as userdata. With dedup one object keeps one userdata while Lua holds it (a
        /// weak cache); a value is always a new userdata.
        /// </summary>
        internal void PushObject(IntPtr L, object o, bool dedup)
        {
            int h;
            if (dedup && handles.TryGetValue(o, out h))
            {
                lua_rawgeti(L, LUA_REGISTRYINDEX, cacheRef);
                if (lua_rawgeti(L, -1, h) == (int)LuaTypes.LUA_TUSERDATA)
                {
                    lua_rotate(L, -2, 1);
                    lua_pop(L, 1);
                    return;
                }
                lua_pop(L, 2);
            }
            h = AddObject(o);
            *(int*)lua_newuserdatauv(L, (UIntPtr)sizeof(int), 0) = h;
            PushClassTable(L, o.GetType());
            lua_setmetatable(L, -2);
            if (dedup)
            {
                handles[o] = h;
                lua_rawgeti(L, LUA_REGISTRYINDEX, cacheRef);
                lua_pushvalue(L, -2);
                lua_rawseti(L, -2, h);
                lua_pop(L, 1);
            }
        }

        int HandleAt(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != (int)LuaTypes.LUA_TUSERDATA)
            {
                return -1;
            }
            int h = *(int*)lua_touserdata(L, idx);
            return (uint)h < (uint)objects.Count ? h : -1;
        }

        internal object GetObject(IntPtr L, int idx)
        {
            int h = HandleAt(L, idx);
            return h < 0 ? null : objects[h];
        }

        internal void SetObject(IntPtr L, int idx, object o)
        {
            int h = HandleAt(L, idx);
            if (h < 0)
            {
                throw new LuaException("bad argument #" + idx + " (object expected)");
            }
            Forget(h);
            objects[h] = o;
        }

        void Forget(int h)
        {
            object old = objects[h];
            int cur;
            if (old != null && handles.TryGetValue(old, out cur) && cur == h)
            {
                handles.Remove(old);
            }
        }

        internal int ObjectCount
        {
            get { return objects.Count - freeHandles.Count; }
        }

        internal void PushClassTable(IntPtr L, Type t)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, ClassRef(L, t, t.BaseType, null, false));
        }

        /// <summary>
        /// The registry reference of t's class table, made on first use. A table made for an
        /// object pushed before its class is registered is filled in later by RegisterLib.
        /// </summary>
        internal int ClassRef(IntPtr L, Type t, Type baseType, List<LuaField> fields, bool register)
        {
            int r;
            bool known = classRefs.TryGetValue(t, out r);
            if (!known)
            {
                lua_createtable(L, 0, 8);
                r = luaL_ref(L, LUA_REGISTRYINDEX);
                classRefs[t] = r;
            }
            if (known && !register)
            {
                return r;
            }

            lua_rawgeti(L, LUA_REGISTRYINDEX, setupRef);
            lua_rawgeti(L, LUA_REGISTRYINDEX, r);
            if (baseType != null)
            {
                PushClassTable(L, baseType);
            }
            else
            {
                lua_pushnil(L);
            }
            lua_createtable(L, 0, fields == null ? 0 : fields.Count);
            if (fields != null)
            {
                foreach (LuaField field in fields)
                {
                    LuaNative.PushString(L, field.name);
                    lua_createtable(L, 2, 0);
                    if (field.getter != null)
                    {
                        PushFunction(L, field.getter);
                        lua_rawseti(L, -2, 1);
                    }
                    if (field.setter != null)
                    {
                        PushFunction(L, field.setter);
                        lua_rawseti(L, -2, 2);
                    }
                    lua_rawset(L, -3);
                }
            }
            lua_rawgeti(L, LUA_REGISTRYINDEX, gcRef);
            lua_rawgeti(L, LUA_REGISTRYINDEX, eqRef);
            lua_rawgeti(L, LUA_REGISTRYINDEX, tostringRef);
            lua_pcall(L, 6, 0, 0);
            return r;
        }

        static int Collect(IntPtr L)
        {
            ObjectTranslator tr = FromState(L);
            int h = tr.HandleAt(L, 1);
            if (h >= 0)
            {
                tr.Forget(h);
                tr.objects[h] = null;
                tr.freeHandles.Push(h);
            }
            return 0;
        }

        static int Equal(IntPtr L)
        {
            object a = LuaScriptMgr.GetVarObject(L, 1);
            object b = LuaScriptMgr.GetVarObject(L, 2);
            lua_pushboolean(L, Equals(a, b) ? 1 : 0);
            return 1;
        }

        static int ToLuaString(IntPtr L)
        {
            object o = LuaScriptMgr.GetVarObject(L, 1);
            LuaNative.PushString(L, o == null ? "nil" : o.ToString());
            return 1;
        }
    }
}
