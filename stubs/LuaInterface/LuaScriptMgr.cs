// Stand-in for uLua's LuaScriptMgr: the game's Lua state, script loading from the Lua folder, and the
// helpers the generated wrappers call to register classes, read arguments and push results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using static LuaInterface.LuaNative;

public class LuaScriptMgr
{
    public static LuaScriptMgr Instance;
    public static LuaState lua;

    LuaState state;
    ObjectTranslator translator;
    static Action<IntPtr, string> binder;

    static readonly string[] typeNames = { "no value", "nil", "boolean", "userdata", "number", "string", "table", "function", "userdata", "thread" };

    public LuaScriptMgr()
    {
        IntPtr L = luaL_newstate();
        luaL_openlibs(L);
        translator = new ObjectTranslator(L);
        state = new LuaState(L);
        Instance = this;
        lua = state;
    }

    /// <summary>The folder scripts load from: U1_LUA_PATH, else "lua" beside the program.</summary>
    public static string LuaRoot
    {
        get
        {
            string path = Environment.GetEnvironmentVariable("U1_LUA_PATH");
            return string.IsNullOrEmpty(path) ? Path.Combine(AppContext.BaseDirectory, "lua") : path;
        }
    }

    /// <summary>Installs import, the require searcher of the Lua folder and LuaSafePinTB.Pin.</summary>
    public void Start()
    {
        IntPtr L = state.L;
        lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS);
        LuaNative.PushString(L, "import");
        translator.PushFunction(L, Import);
        lua_rawset(L, -3);

        LuaNative.PushString(L, "package");
        lua_rawget(L, -2);
        // Lua 5.4 names this list package.searchers, where the Lua 5.1 under uLua calls it
        // package.loaders; its slot 2 is the stock searcher that walks package.path, which this
        // replaces.
        LuaNative.PushString(L, "searchers");
        lua_rawget(L, -2);
        translator.PushFunction(L, Searcher);
        lua_rawseti(L, -2, 2);
        lua_pop(L, 2);

        LuaNative.PushString(L, "LuaSafePinTB");
        lua_createtable(L, 0, 1);
        LuaNative.PushString(L, "Pin");
        lua_rawgeti(L, LUA_REGISTRYINDEX, translator.makePinRef);
        translator.PushFunction(L, LuaSafePinTB.PinTake);
        translator.PushFunction(L, LuaSafePinTB.PinGet);
        translator.PushFunction(L, LuaSafePinTB.PinSet);
        translator.PushFunction(L, LuaSafePinTB.PinLen);
        lua_pcall(L, 4, 1, 0);
        lua_rawset(L, -3);
        lua_rawset(L, -3);
        lua_pop(L, 1);
    }

    public object[] DoString(string str)
    {
        return Run(System.Text.Encoding.UTF8.GetBytes(str), str);
    }

    public object[] DoFile(string fileName)
    {
        string path = FindFile(fileName);
        if (path == null)
        {
            throw new LuaScriptException("cannot find lua file '" + fileName + "' under " + LuaRoot, fileName);
        }
        return Run(File.ReadAllBytes(path), "@" + Path.GetRelativePath(LuaRoot, path));
    }

    object[] Run(byte[] chunk, string name)
    {
        IntPtr L = state.L;
        int top = lua_gettop(L);
        ObjectTranslator.Load(L, chunk, name);
        ObjectTranslator.Call(L, 0, LUA_MULTRET);
        object[] results = new object[lua_gettop(L) - top];
        for (int i = 0; i < results.Length; i++)
        {
            results[i] = GetVarObject(L, top + 1 + i);
        }
        lua_settop(L, top);
        return results;
    }

    /// <summary>"a.b", "a/b", "a/b.lua": the file under the Lua folder, or null.</summary>
    static string FindFile(string name)
    {
        string file = name.Replace('\\', '/');
        if (file.EndsWith(".lua"))
        {
            file = file.Substring(0, file.Length - 4);
        }
        foreach (string candidate in new[] { file.Replace('.', '/'), file })
        {
            string path = Path.Combine(LuaRoot, candidate + ".lua");
            if (File.Exists(path))
            {
                return path;
            }
        }
        return null;
    }

    /// <summary>package.searchers[2]: require looks in the same folder as DoFile.</summary>
    static int Searcher(IntPtr L)
    {
        string name = GetLuaString(L, 1);
        string path = FindFile(name);
        if (path == null)
        {
            LuaNative.PushString(L, "\n\tno file '" + name + "' under " + LuaRoot);
            return 1;
        }
        ObjectTranslator.Load(L, File.ReadAllBytes(path), "@" + Path.GetRelativePath(LuaRoot, path));
        LuaNative.PushString(L, path);
        return 2;
    }

    /// <summary>import "A.B": LuaBinder.Bind(L, "A_B"), then the global A.B (the class table).</summary>
    static int Import(IntPtr L)
    {
        string name = GetLuaString(L, 1);
        if (binder == null)
        {
            binder = FindBinder();
        }
        if (binder != null)
        {
            binder(L, name.Replace('.', '_'));
        }
        PushGlobal(L, name);
        return 1;
    }

    /// <summary>LuaBinder is game code: found by name among the loaded assemblies.</summary>
    static Action<IntPtr, string> FindBinder()
    {
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type type = assembly.GetType("LuaBinder");
            MethodInfo bind = type == null ? null : type.GetMethod("Bind", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IntPtr), typeof(string) }, null);
            if (bind != null)
            {
                return (Action<IntPtr, string>)Delegate.CreateDelegate(typeof(Action<IntPtr, string>), bind);
            }
        }
        return null;
    }

    /// <summary>Pushes the global at a dotted path (raw lookups), or nil.</summary>
    static void PushGlobal(IntPtr L, string name)
    {
        lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS);
        foreach (string part in name.Split('.'))
        {
            if (lua_type(L, -1) != (int)LuaTypes.LUA_TTABLE)
            {
                lua_pop(L, 1);
                lua_pushnil(L);
                return;
            }
            LuaNative.PushString(L, part);
            lua_rawget(L, -2);
            lua_rotate(L, -2, 1);
            lua_pop(L, 1);
        }
    }

    /// <summary>Pops the value on top into the global at a dotted path, making the tables between.</summary>
    static void SetGlobal(IntPtr L, string name)
    {
        string[] parts = name.Split('.');
        lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS);
        for (int i = 0; i < parts.Length - 1; i++)
        {
            LuaNative.PushString(L, parts[i]);
            if (lua_rawget(L, -2) != (int)LuaTypes.LUA_TTABLE)
            {
                lua_pop(L, 1);
                lua_createtable(L, 0, 4);
                LuaNative.PushString(L, parts[i]);
                lua_pushvalue(L, -2);
                lua_rawset(L, -4);
            }
            lua_rotate(L, -2, 1);
            lua_pop(L, 1);
        }
        LuaNative.PushString(L, parts[parts.Length - 1]);
        lua_pushvalue(L, -3);
        lua_rawset(L, -3);
        lua_pop(L, 2);
    }

    public LuaFunction GetLuaFunction(string name)
    {
        IntPtr L = state.L;
        PushGlobal(L, name);
        LuaFunction func = lua_type(L, -1) == (int)LuaTypes.LUA_TFUNCTION ? new LuaFunction(L, -1) : null;
        lua_pop(L, 1);
        return func;
    }

    public LuaTable GetLuaTable(string name)
    {
        IntPtr L = state.L;
        PushGlobal(L, name);
        LuaTable table = lua_type(L, -1) == (int)LuaTypes.LUA_TTABLE ? new LuaTable(L, -1) : null;
        lua_pop(L, 1);
        return table;
    }

    /// <summary>Calls "Module.Func": a global table's function, else the function of require("Module").</summary>
    public object[] CallLuaModuleFunction(string name, params object[] args)
    {
        LuaFunction func = GetLuaFunction(name);
        int dot = name.LastIndexOf('.');
        if (func == null && dot > 0)
        {
            LuaFunction require = GetLuaFunction("require");
            LuaTable module = require.Call(name.Substring(0, dot))[0] as LuaTable;
            require.Dispose();
            func = module == null ? null : module[name.Substring(dot + 1)] as LuaFunction;
        }
        if (func == null)
        {
            throw new LuaScriptException("lua function '" + name + "' not found", name);
        }
        object[] results = func.Call(args);
        func.Dispose();
        return results;
    }

    public int GetGCTotalMemKB()
    {
        return lua_gc(state.L, (int)LuaGCOptions.LUA_GCCOUNT, 0);
    }

    /// <summary>Per frame: frees the Lua references that finalized LuaFunction/LuaTable objects left.</summary>
    public void Update()
    {
        translator.CollectRefs();
    }

    public void Destroy()
    {
        lua_close(state.L);
        translator.Destroy();
        if (Instance == this)
        {
            Instance = null;
            lua = null;
        }
    }

    public static IntPtr GetL()
    {
        return Instance == null ? IntPtr.Zero : Instance.state.L;
    }

    /// <summary>Drops the handles of every object Lua no longer holds (a full Lua collection).</summary>
    public static void ClearObjectTranslator()
    {
        if (Instance != null)
        {
            Instance.translator.CollectRefs();
            lua_gc(Instance.state.L, (int)LuaGCOptions.LUA_GCCOLLECT, 0);
        }
    }

    // ---- registration ----

    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        Register(L, libName, t, regs, new List<LuaField>(fields), baseType);
    }

    /// <summary>An enum's table: its named values read as fields (LineEffectState.Dead), the rest as functions.</summary>
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
    {
        var fields = new List<LuaField>();
        var methods = new List<LuaMethod>();
        foreach (LuaMethod m in regs)
        {
            if (t.IsEnum && Enum.IsDefined(t, m.name))
            {
                fields.Add(new LuaField(m.name, m.func, null));
            }
            else
            {
                methods.Add(m);
            }
        }
        Register(L, libName, t, methods.ToArray(), fields, null);
    }

    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        ObjectTranslator tr = ObjectTranslator.FromState(L);
        lua_createtable(L, 0, regs.Length);
        SetFunctions(L, tr, regs);
        SetGlobal(L, libName);
    }

    static void Register(IntPtr L, string libName, Type t, LuaMethod[] regs, List<LuaField> fields, Type baseType)
    {
        ObjectTranslator tr = ObjectTranslator.FromState(L);
        lua_rawgeti(L, LUA_REGISTRYINDEX, tr.ClassRef(L, t, baseType, fields, true));
        SetFunctions(L, tr, regs);
        SetGlobal(L, libName);
    }

    static void SetFunctions(IntPtr L, ObjectTranslator tr, LuaMethod[] regs)
    {
        foreach (LuaMethod m in regs)
        {
            LuaNative.PushString(L, m.name);
            tr.PushFunction(L, m.func);
            lua_rawset(L, -3);
        }
    }

    // ---- reading arguments ----

    static LuaException ArgError(IntPtr L, int idx, string expected)
    {
        return new LuaException("bad argument #" + idx + " (" + expected + " expected, got " + typeNames[lua_type(L, idx) + 1] + ")");
    }

    public static void CheckArgsCount(IntPtr L, int count)
    {
        int top = lua_gettop(L);
        if (top != count)
        {
            throw new LuaException("no overload for method takes '" + top + "' arguments (expected " + count + ")");
        }
    }

    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        for (int i = 0; i < types.Length; i++)
        {
            if (!CheckType(L, begin + i, types[i]))
            {
                return false;
            }
        }
        return true;
    }

    static bool CheckType(IntPtr L, int idx, Type t)
    {
        LuaTypes lt = (LuaTypes)lua_type(L, idx);
        if (t == typeof(object))
        {
            return lt != LuaTypes.LUA_TNONE;
        }
        if (t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)))
        {
            return lt == LuaTypes.LUA_TNUMBER;
        }
        if (t == typeof(bool))
        {
            return lt == LuaTypes.LUA_TBOOLEAN;
        }
        switch (lt)
        {
            case LuaTypes.LUA_TNIL:
                return !t.IsValueType;
            case LuaTypes.LUA_TSTRING:
                return t == typeof(string) || t == typeof(LuaStringBuffer);
            case LuaTypes.LUA_TFUNCTION:
                return t == typeof(LuaFunction);
            case LuaTypes.LUA_TTABLE:
                return t == typeof(LuaTable) || t.IsArray || IsVector(t) || typeof(IList).IsAssignableFrom(t);
            case LuaTypes.LUA_TUSERDATA:
                return t.IsInstanceOfType(ObjectTranslator.FromState(L).GetObject(L, idx));
            case LuaTypes.LUA_TLIGHTUSERDATA:
                return t == typeof(IntPtr);
        }
        return false;
    }

    static bool IsVector(Type t)
    {
        return t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
    }

    public static double GetNumber(IntPtr L, int idx)
    {
        if (lua_isnumber(L, idx) == 0)
        {
            throw ArgError(L, idx, "number");
        }
        return lua_tonumberx(L, idx, IntPtr.Zero);
    }

    public static bool GetBoolean(IntPtr L, int idx)
    {
        int t = lua_type(L, idx);
        if (t != (int)LuaTypes.LUA_TBOOLEAN && t != (int)LuaTypes.LUA_TNIL)
        {
            throw ArgError(L, idx, "boolean");
        }
        return lua_toboolean(L, idx) != 0;
    }

    public static string GetLuaString(IntPtr L, int idx)
    {
        switch ((LuaTypes)lua_type(L, idx))
        {
            case LuaTypes.LUA_TSTRING:
            case LuaTypes.LUA_TNUMBER:
                return LuaNative.ToString(L, idx);
            case LuaTypes.LUA_TNIL:
                return null;
            case LuaTypes.LUA_TUSERDATA:
                object o = GetLuaObject(L, idx);
                return o == null ? null : o.ToString();
        }
        throw ArgError(L, idx, "string");
    }

    public static string GetString(IntPtr L, int idx)
    {
        return GetLuaString(L, idx);
    }

    /// <summary>The object a userdata stands for; null for any other value.</summary>
    public static object GetLuaObject(IntPtr L, int idx)
    {
        return ObjectTranslator.FromState(L).GetObject(L, idx);
    }

    public static object GetNetObjectSelf(IntPtr L, int idx, string type)
    {
        object o = GetLuaObject(L, idx);
        if (o == null)
        {
            throw ArgError(L, idx, type + " object (call with ':')");
        }
        return o;
    }

    public static object GetUnityObjectSelf(IntPtr L, int idx, string type)
    {
        object o = GetNetObjectSelf(L, idx, type);
        if ((o as UnityEngine.Object) == null)
        {
            throw new LuaException("the " + type + " object has been destroyed");
        }
        return o;
    }

    public static object GetNetObject(IntPtr L, int idx, Type t)
    {
        return ToObject(L, idx, t);
    }

    public static UnityEngine.Object GetUnityObject(IntPtr L, int idx, Type t)
    {
        return (UnityEngine.Object)ToObject(L, idx, t);
    }

    /// <summary>Any Lua value as C#: number as double, table as LuaTable, function as LuaFunction.</summary>
    public static object GetVarObject(IntPtr L, int idx)
    {
        switch ((LuaTypes)lua_type(L, idx))
        {
            case LuaTypes.LUA_TBOOLEAN:
                return lua_toboolean(L, idx) != 0;
            case LuaTypes.LUA_TNUMBER:
                return lua_tonumberx(L, idx, IntPtr.Zero);
            case LuaTypes.LUA_TSTRING:
                return LuaNative.ToString(L, idx);
            case LuaTypes.LUA_TTABLE:
                return new LuaTable(L, idx);
            case LuaTypes.LUA_TFUNCTION:
                return new LuaFunction(L, idx);
            case LuaTypes.LUA_TUSERDATA:
                return GetLuaObject(L, idx);
            case LuaTypes.LUA_TLIGHTUSERDATA:
                return lua_touserdata(L, idx);
        }
        return null;
    }

    /// <summary>The Lua value at idx converted to t; a value that does not fit raises a script error.</summary>
    static object ToObject(IntPtr L, int idx, Type t)
    {
        idx = lua_absindex(L, idx);
        switch ((LuaTypes)lua_type(L, idx))
        {
            case LuaTypes.LUA_TNIL:
            case LuaTypes.LUA_TNONE:
                return null;
            case LuaTypes.LUA_TNUMBER:
                double d = lua_tonumberx(L, idx, IntPtr.Zero);
                if (t == typeof(object) || t == typeof(double))
                {
                    return d;
                }
                if (t.IsEnum)
                {
                    return Enum.ToObject(t, (long)d);
                }
                if (t == typeof(float))
                {
                    return (float)d;
                }
                if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr))
                {
                    // Truncates, as the wrappers' (int)GetNumber casts do.
                    return Convert.ChangeType(Math.Truncate(d), t);
                }
                break;
            case LuaTypes.LUA_TSTRING:
                if (t == typeof(string) || t == typeof(object))
                {
                    return LuaNative.ToString(L, idx);
                }
                if (t == typeof(LuaStringBuffer))
                {
                    return new LuaStringBuffer(ToBytes(L, idx));
                }
                break;
            case LuaTypes.LUA_TBOOLEAN:
                if (t == typeof(bool) || t == typeof(object))
                {
                    return lua_toboolean(L, idx) != 0;
                }
                break;
            case LuaTypes.LUA_TFUNCTION:
                if (t == typeof(LuaFunction) || t == typeof(object))
                {
                    return new LuaFunction(L, idx);
                }
                break;
            case LuaTypes.LUA_TLIGHTUSERDATA:
                if (t == typeof(IntPtr) || t == typeof(object))
                {
                    return lua_touserdata(L, idx);
                }
                break;
            case LuaTypes.LUA_TUSERDATA:
                object o = GetLuaObject(L, idx);
                if (t.IsInstanceOfType(o))
                {
                    return o;
                }
                break;
            case LuaTypes.LUA_TTABLE:
                return TableToObject(L, idx, t);
        }
        throw ArgError(L, idx, t.Name);
    }

    static object TableToObject(IntPtr L, int idx, Type t)
    {
        if (t == typeof(LuaTable) || t == typeof(object))
        {
            return new LuaTable(L, idx);
        }
        if (t == typeof(Vector3))
        {
            return new Vector3(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z"));
        }
        if (t == typeof(Vector2))
        {
            return new Vector2(Field(L, idx, "x"), Field(L, idx, "y"));
        }
        if (t == typeof(Vector4))
        {
            return new Vector4(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z"), Field(L, idx, "w"));
        }
        if (t == typeof(Quaternion))
        {
            return new Quaternion(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z"), Field(L, idx, "w"));
        }
        if (t == typeof(Color))
        {
            return new Color(Field(L, idx, "r"), Field(L, idx, "g"), Field(L, idx, "b"), Field(L, idx, "a"));
        }
        int n = (int)lua_rawlen(L, idx);
        if (t.IsArray)
        {
            Type element = t.GetElementType();
            Array array = Array.CreateInstance(element, n);
            for (int i = 0; i < n; i++)
            {
                lua_rawgeti(L, idx, i + 1);
                array.SetValue(ToObject(L, -1, element), i);
                lua_pop(L, 1);
            }
            return array;
        }
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            Type element = t.GetGenericArguments()[0];
            IList list = (IList)Activator.CreateInstance(t);
            for (int i = 0; i < n; i++)
            {
                lua_rawgeti(L, idx, i + 1);
                list.Add(ToObject(L, -1, element));
                lua_pop(L, 1);
            }
            return list;
        }
        throw ArgError(L, idx, t.Name);
    }

    static float Field(IntPtr L, int idx, string name)
    {
        LuaNative.PushString(L, name);
        lua_rawget(L, idx);
        float v = (float)lua_tonumberx(L, -1, IntPtr.Zero);
        lua_pop(L, 1);
        return v;
    }

    public static LuaFunction GetLuaFunction(IntPtr L, int idx)
    {
        return ToLuaFunction(L, idx);
    }

    /// <summary>The function at idx, or null for nil.</summary>
    public static LuaFunction ToLuaFunction(IntPtr L, int idx)
    {
        return (LuaFunction)ToObject(L, idx, typeof(LuaFunction));
    }

    public static LuaTable GetLuaTable(IntPtr L, int idx)
    {
        return (LuaTable)ToObject(L, idx, typeof(LuaTable));
    }

    public static Vector3 GetVector3(IntPtr L, int idx)
    {
        return (Vector3)ToObject(L, idx, typeof(Vector3));
    }

    public static Vector2 GetVector2(IntPtr L, int idx)
    {
        return (Vector2)ToObject(L, idx, typeof(Vector2));
    }

    public static Quaternion GetQuaternion(IntPtr L, int idx)
    {
        return (Quaternion)ToObject(L, idx, typeof(Quaternion));
    }

    public static Color GetColor(IntPtr L, int idx)
    {
        return (Color)ToObject(L, idx, typeof(Color));
    }

    public static T[] GetArrayNumber<T>(IntPtr L, int idx)
    {
        return (T[])ToObject(L, idx, typeof(T[]));
    }

    public static T[] GetArrayObject<T>(IntPtr L, int idx)
    {
        return (T[])ToObject(L, idx, typeof(T[]));
    }

    public static string[] GetArrayString(IntPtr L, int idx)
    {
        return (string[])ToObject(L, idx, typeof(string[]));
    }

    // ---- pushing results ----

    public static void Push(IntPtr L, object o)
    {
        PushVarObject(L, o, true);
    }

    public static void Push(IntPtr L, string str)
    {
        if (str == null)
        {
            lua_pushnil(L);
        }
        else
        {
            LuaNative.PushString(L, str);
        }
    }

    public static void Push(IntPtr L, bool b)
    {
        lua_pushboolean(L, b ? 1 : 0);
    }

    public static void Push(IntPtr L, int n)
    {
        // Lua 5.4 keeps this value as an integer subtype, so math.type gives "integer" and integer
        // arithmetic wraps at 64 bits; under uLua's Lua 5.1 or LuaJIT every number is a double.
        lua_pushinteger(L, n);
    }

    public static void Push(IntPtr L, uint n)
    {
        lua_pushinteger(L, n);
    }

    public static void Push(IntPtr L, long n)
    {
        lua_pushinteger(L, n);
    }

    public static void Push(IntPtr L, float n)
    {
        PushNumber(L, n);
    }

    public static void Push(IntPtr L, double n)
    {
        PushNumber(L, n);
    }

    /// <summary>Enums reach Lua as their numbers (GetNetObject turns numbers back into the enum).</summary>
    public static void Push(IntPtr L, Enum e)
    {
        PushVarObject(L, e, true);
    }

    public static void Push(IntPtr L, IntPtr p)
    {
        lua_pushlightuserdata(L, p);
    }

    public static void Push(IntPtr L, Vector2 v)
    {
        PushVarObject(L, v, true);
    }

    public static void Push(IntPtr L, Vector3 v)
    {
        PushVarObject(L, v, true);
    }

    public static void Push(IntPtr L, Quaternion q)
    {
        PushVarObject(L, q, true);
    }

    public static void Push(IntPtr L, Color c)
    {
        PushVarObject(L, c, true);
    }

    /// <summary>A destroyed Unity object reaches Lua as nil.</summary>
    public static void Push(IntPtr L, UnityEngine.Object o)
    {
        PushObject(L, o);
    }

    public static void Push(IntPtr L, LuaBase lb)
    {
        PushVarObject(L, lb, true);
    }

    public static void Push(IntPtr L, LuaStringBuffer sb)
    {
        PushVarObject(L, sb, true);
    }

    public static void Push(IntPtr L, Array array)
    {
        PushArray(L, array);
    }

    /// <summary>An integral double is pushed as a Lua integer, so scripts print 3 and not 3.0.</summary>
    internal static void PushNumber(IntPtr L, double d)
    {
        if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992.0)
        {
            lua_pushinteger(L, (long)d);
        }
        else
        {
            lua_pushnumber(L, d);
        }
    }

    /// <summary>Pushes o as userdata (one userdata per object while Lua holds it); null or destroyed is nil.</summary>
    public static void PushObject(IntPtr L, object o)
    {
        if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
        {
            lua_pushnil(L);
            return;
        }
        ObjectTranslator.FromState(L).PushObject(L, o, !o.GetType().IsValueType);
    }

    /// <summary>Pushes o as a value: an object gets a userdata of its own, shared with no other push.</summary>
    public static void PushValue(IntPtr L, object o)
    {
        PushVarObject(L, o, false);
    }

    /// <summary>An array reaches Lua as a table (1-based); GetArrayNumber/GetArrayObject read it back.</summary>
    public static void PushArray(IntPtr L, Array array)
    {
        if (array == null)
        {
            lua_pushnil(L);
            return;
        }
        lua_createtable(L, array.Length, 0);
        for (int i = 0; i < array.Length; i++)
        {
            PushVarObject(L, array.GetValue(i), true);
            lua_rawseti(L, -2, i + 1);
        }
    }

    public static void SetValueObject(IntPtr L, int idx, object o)
    {
        ObjectTranslator.FromState(L).SetObject(L, idx, o);
    }

    public static void PushVarObject(IntPtr L, object o)
    {
        PushVarObject(L, o, true);
    }

    static void PushVarObject(IntPtr L, object o, bool shared)
    {
        switch (o)
        {
            case null:
                lua_pushnil(L);
                break;
            case string s:
                LuaNative.PushString(L, s);
                break;
            case bool b:
                lua_pushboolean(L, b ? 1 : 0);
                break;
            case double d:
                PushNumber(L, d);
                break;
            case float f:
                PushNumber(L, f);
                break;
            case Enum e:
                lua_pushinteger(L, Convert.ToInt64(e));
                break;
            case IntPtr p:
                lua_pushlightuserdata(L, p);
                break;
            // uLua builds Vector3 and the other vector types through its Lua-side classes, whose
            // metatables give them methods and operators; here they reach Lua as plain tables of
            // number fields with no metatable, so a script that calls a method on one or adds two
            // of them raises an error.
            case Vector3 v:
                PushFields(L, "x", v.x, "y", v.y, "z", v.z);
                break;
            case Vector2 v:
                PushFields(L, "x", v.x, "y", v.y);
                break;
            case Vector4 v:
                PushFields(L, "x", v.x, "y", v.y, "z", v.z, "w", v.w);
                break;
            case Quaternion q:
                PushFields(L, "x", q.x, "y", q.y, "z", q.z, "w", q.w);
                break;
            case Color c:
                PushFields(L, "r", c.r, "g", c.g, "b", c.b, "a", c.a);
                break;
            case LuaBase lb:
                lb.Push(L);
                break;
            case LuaStringBuffer sb:
                LuaNative.PushBytes(L, sb.buffer);
                break;
            case Array array:
                PushArray(L, array);
                break;
            default:
                if (o.GetType().IsPrimitive)
                {
                    lua_pushinteger(L, Convert.ToInt64(o));
                }
                else if (shared)
                {
                    PushObject(L, o);
                }
                else
                {
                    ObjectTranslator.FromState(L).PushObject(L, o, false);
                }
                break;
        }
    }

    static void PushFields(IntPtr L, params object[] pairs)
    {
        lua_createtable(L, 0, pairs.Length / 2);
        for (int i = 0; i < pairs.Length; i += 2)
        {
            LuaNative.PushString(L, (string)pairs[i]);
            PushNumber(L, (float)pairs[i + 1]);
            lua_rawset(L, -3);
        }
    }
}
