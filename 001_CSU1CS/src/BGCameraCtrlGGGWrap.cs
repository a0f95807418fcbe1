/*
 * Exposes the static camera controller BGCameraCtrlGGG to Lua scripts. Register builds tables of
 * named callbacks and field accessors and passes them to LuaScriptMgr.RegisterLib under the Lua
 * name "BGCameraCtrlGGG". Each callback reads its arguments from fixed Lua stack positions,
 * forwards them to the matching static member, pushes any results and returns how many values it
 * pushed. The shared state is the two static fields mainCamera and curCameraSlotIdx. Lua can
 * change them through the field accessors and can also pass values through SetMainCamera and
 * SetCurCameraSlotIdx.
 */
using System;
using LuaInterface;

public class BGCameraCtrlGGGWrap
{
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name that Lua code calls. "New" maps to the constructor
		// wrapper, not to a method of that name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetMainCamera", SetMainCamera), 
			new LuaMethod("IsServePosInCamera", IsServePosInCamera), 
			new LuaMethod("IsPositionInCamera", IsPositionInCamera), 
			new LuaMethod("LocalOffsetToWorldOffset", LocalOffsetToWorldOffset), 
			new LuaMethod("Update", Update), 
			new LuaMethod("SetCurCameraSlotIdx", SetCurCameraSlotIdx), 
			new LuaMethod("OnTriggerCameraShake", OnTriggerCameraShake), 
			new LuaMethod("HasCameraShakeEvent", HasCameraShakeEvent), 
			new LuaMethod("New", _CreateBGCameraCtrlGGG), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		// Each field entry pairs a getter with a setter. Both act on static members, so neither
		// one needs an instance from the stack.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mainCamera", get_mainCamera, set_mainCamera), 
			new LuaField("curCameraSlotIdx", get_curCameraSlotIdx, set_curCameraSlotIdx), 
		};

		LuaScriptMgr.RegisterLib(L, "BGCameraCtrlGGG", typeof(BGCameraCtrlGGG), methods, fields, typeof(System.Object));
	}

	static Type classType = typeof(BGCameraCtrlGGG);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBGCameraCtrlGGG(IntPtr L)
	{
		// lua_gettop_32 returns the number of values on the Lua stack, which here is the argument
		// count.
		int count = LuaDLL.lua_gettop_32(L);

		// Only a call with no arguments creates an object; any other count raises a Lua error.
		if (count == 0)
		{
			BGCameraCtrlGGG obj = new BGCameraCtrlGGG();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGCameraCtrlGGG.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGCameraCtrlGGG.mainCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curCameraSlotIdx(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGCameraCtrlGGG.curCameraSlotIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainCamera(IntPtr L)
	{
		// The assigned value is read from stack slot 3, not slot 1.
		BGCameraCtrlGGG.mainCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curCameraSlotIdx(IntPtr L)
	{
		// The cast to int truncates, so assigning 2.7 from Lua stores 2.
		BGCameraCtrlGGG.curCameraSlotIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetMainCamera(IntPtr L)
	{
		// Exactly one argument is accepted before slot 1 is read as a Unity Camera.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		BGCameraCtrlGGG.SetMainCamera(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsServePosInCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument is fetched as a .NET object of type CSPoint2D, not built from Lua numbers.
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		bool o = BGCameraCtrlGGG.IsServePosInCamera(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsPositionInCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		bool o = BGCameraCtrlGGG.IsPositionInCamera(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LocalOffsetToWorldOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 o = BGCameraCtrlGGG.LocalOffsetToWorldOffset(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGCameraCtrlGGG.Update();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCurCameraSlotIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The slot index is truncated to int, so 3.9 passed from Lua becomes 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		BGCameraCtrlGGG.SetCurCameraSlotIdx(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnTriggerCameraShake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The fourth argument is fetched through GetNetObject as the shake-type enum and cast to
		// it.
		WELLANO.GSCameraShakeType arg3 = (WELLANO.GSCameraShakeType)LuaScriptMgr.GetNetObject(L, 4, typeof(WELLANO.GSCameraShakeType));
		BGCameraCtrlGGG.OnTriggerCameraShake(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasCameraShakeEvent(IntPtr L)
	{
		// Four arguments are required, but none of them is read. The four values come back as out
		// parameters instead.
		LuaScriptMgr.CheckArgsCount(L, 4);
		float arg0;
		float arg1;
		float arg2;
		int arg3;
		// The Lua caller receives five values in this order: the boolean result, then the three
		// floats and the int filled by the call.
		bool o = BGCameraCtrlGGG.HasCameraShakeEvent(out arg0,out arg1,out arg2,out arg3);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 5;
	}
}
