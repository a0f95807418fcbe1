/*
 * Lets Lua drive the camera handlers of an existing BGCUMessageProcessor. Each registered callback
 * checks the exact argument count, takes self from index 1, converts the rest in order to int,
 * float, bool, Vector3 or Quaternion, forwards them to the method of the same name and returns 0
 * because nothing is pushed back. The field table is empty and New only raises an error, so
 * nothing here creates a processor. Equality from Lua compares the underlying Unity objects.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUMessageProcessor: its methods.
/// </summary>
public class BGCUMessageProcessorWrap
{
	private static Type classType = typeof(BGCUMessageProcessor);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnCameraConfig", OnCameraConfig),
			new LuaMethod("OnCameraRefresh", OnCameraRefresh),
			new LuaMethod("OnEnableCameraZoom", OnEnableCameraZoom),
			new LuaMethod("OnCameraShake", OnCameraShake),
			new LuaMethod("OnCameraMove", OnCameraMove),
			new LuaMethod("OnCameraProperty", OnCameraProperty),
			new LuaMethod("OnFreeCamera", OnFreeCamera),
			new LuaMethod("OnAccelerateCamera", OnAccelerateCamera),
			new LuaMethod("New", _CreateBGCUMessageProcessor),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The empty field table still goes to RegisterLib, so this type adds only methods on the
		// Lua side, with WELLANOMonoBehaviour named as its base type.
		LuaScriptMgr.RegisterLib(L, "BGCUMessageProcessor", typeof(BGCUMessageProcessor), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUMessageProcessor(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUMessageProcessor class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraConfig(IntPtr L)
	{
		// Eight stack slots: self, then an int, two Vector3 values, three floats and a final int,
		// in that order.
		LuaScriptMgr.CheckArgsCount(L, 8);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		// Lua numbers arrive as doubles, so the int cast cuts toward zero, e.g. 2.7 becomes 2, and
		// the float casts narrow from double.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		obj.OnCameraConfig(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraRefresh(IntPtr L)
	{
		// Self, an int and a Vector3, the int read the same way as OnCameraConfig's first
		// argument.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.OnCameraRefresh(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnableCameraZoom(IntPtr L)
	{
		// Self, a float and a bool.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.OnEnableCameraZoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraShake(IntPtr L)
	{
		// Self and two floats, handed over in stack order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnCameraShake(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraMove(IntPtr L)
	{
		// Five slots: self, a Vector3, a float, a Quaternion and a bool, read in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Quaternion arg2 = LuaScriptMgr.GetQuaternion(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.OnCameraMove(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCameraProperty(IntPtr L)
	{
		// Self and four floats, passed straight through with no range check here.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.OnCameraProperty(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFreeCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		// Both arguments are truncated to int, so fractional values from Lua lose their fraction.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.OnFreeCamera(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAccelerateCamera(IntPtr L)
	{
		// The count must be exactly ten: self plus one int and eight floats, read from slots 2 to
		// 10.
		LuaScriptMgr.CheckArgsCount(L, 10);
		BGCUMessageProcessor obj = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 10);
		obj.OnAccelerateCamera(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Two values that are both non-Unity objects both become null and so compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
