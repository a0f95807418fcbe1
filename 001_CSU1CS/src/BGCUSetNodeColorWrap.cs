/*
 * Exposes BGCUSetNodeColor to Lua: SetNodeColor with a bool, SetNodeNewColor with a Color, the
 * childs Transform array as a read-write field and equality on the Unity object. Field access
 * checks the target first and raises a Lua error naming childs when it is missing; New only raises
 * an error, so only existing components are reachable.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUSetNodeColor: its methods and a getter and setter per field.
/// </summary>
public class BGCUSetNodeColorWrap
{
	private static Type classType = typeof(BGCUSetNodeColor);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetNodeColor", SetNodeColor),
			new LuaMethod("SetNodeNewColor", SetNodeNewColor),
			new LuaMethod("New", _CreateBGCUSetNodeColor),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("childs", get_childs, set_childs),
		};

		LuaScriptMgr.RegisterLib(L, "BGCUSetNodeColor", typeof(BGCUSetNodeColor), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUSetNodeColor(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUSetNodeColor class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_childs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUSetNodeColor obj = (BGCUSetNodeColor)o;

		// A null target means index 1 held no BGCUSetNodeColor; a Lua table is reported as an
		// unknown member, any other value as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childs on a nil value");
			}
		}

		// The whole Transform array is pushed as one return value.
		LuaScriptMgr.PushArray(L, obj.childs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_childs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUSetNodeColor obj = (BGCUSetNodeColor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childs on a nil value");
			}
		}

		// The new value sits at index 3 after object and key, and the Transform array read from it
		// is assigned to childs.
		obj.childs = LuaScriptMgr.GetArrayObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUSetNodeColor obj = (BGCUSetNodeColor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUSetNodeColor");
		// GetBoolean reads slot 2; the wrapper adds no logic around the call.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetNodeColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNodeNewColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUSetNodeColor obj = (BGCUSetNodeColor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUSetNodeColor");
		// The Color is read with GetColor from slot 2 and passed on unchanged.
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.SetNodeNewColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn non-Unity values into null, and Unity equality also treats a destroyed
		// object as null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
