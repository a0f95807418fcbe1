/*
 * Publishes the static helpers of LuaARUtil to Lua under the name "LuaARUtil": 25 forwarding
 * methods plus New and GetClassType, and no fields. Each forwarder checks the argument count and
 * converts the Lua stack slots, starting at 1, into C# values. It then calls the matching
 * LuaARUtil static method and pushes any result, returning 1 when it pushed a value and 0
 * otherwise. The helpers are static, so slot 1 is the first real argument rather than an instance.
 * ARHitTestWithAnchor hands back a LuaARHitTestResult, whose fields Lua reads through
 * LuaARHitTestResultWrap.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaARUtilWrap
{
	public LuaARUtilWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// The explicit size 27 must equal the number of initializers, so adding or removing a
		// binding means changing both the entry and the count.
		LuaMethod[] a = new LuaMethod[27]
		{
			new LuaMethod("EnablePrepareARMode", EnablePrepareARMode),
			new LuaMethod("EnableARMode", EnableARMode),
			new LuaMethod("InitARMode", InitARMode),
			new LuaMethod("CloseARMode", CloseARMode),
			new LuaMethod("IsARMode", IsARMode),
			new LuaMethod("ARAmbientSetting", ARAmbientSetting),
			new LuaMethod("CameraSetClipPlanes", CameraSetClipPlanes),
			new LuaMethod("EnableUnityARVideo", EnableUnityARVideo),
			new LuaMethod("ARHitTestWithAnchor", ARHitTestWithAnchor),
			new LuaMethod("ARCamGetPosition", ARCamGetPosition),
			new LuaMethod("ARCamGetRotation", ARCamGetRotation),
			new LuaMethod("GetARAnchor", GetARAnchor),
			new LuaMethod("GetUIAnchor", GetUIAnchor),
			new LuaMethod("ToggleWorldScale", ToggleWorldScale),
			new LuaMethod("SetARWorldScale", SetARWorldScale),
			new LuaMethod("ToggleDebugPanel", ToggleDebugPanel),
			new LuaMethod("ToggleAnchorLight", ToggleAnchorLight),
			new LuaMethod("MatMulVec3", MatMulVec3),
			new LuaMethod("MatMulQuater", MatMulQuater),
			new LuaMethod("RaycastObjs", RaycastObjs),
			new LuaMethod("InitializeARPlanePrefab", InitializeARPlanePrefab),
			new LuaMethod("BeginScanEffect", BeginScanEffect),
			new LuaMethod("SetBloomEffect", SetBloomEffect),
			new LuaMethod("SetSoundMaxOffsetBase", SetSoundMaxOffsetBase),
			new LuaMethod("SetSoundMaxOffset", SetSoundMaxOffset),
			new LuaMethod("New", _CreateLuaARUtil),
			new LuaMethod("GetClassType", GetClassType)
		};
		// No properties are exposed, so the field table is empty but still passed.
		LuaField[] b = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "LuaARUtil", typeof(LuaARUtil), a, b, typeof(object));
	}

	/// <summary>
	/// Creates a LuaARUtil instance only for a zero-argument call; the forwarders below never use
	/// it, because they call LuaARUtil's static methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaARUtil(System.IntPtr L)
	{
		int a = LuaDLL.lua_gettop_32(L);
		if (a == 0)
		{
			LuaARUtil b = new LuaARUtil();
			LuaScriptMgr.PushObject(L, b);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaARUtil.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// CheckArgsCount is asked for exactly one argument before slot 1 is read as a boolean. Nothing
	/// is pushed back, so the method returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnablePrepareARMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.EnablePrepareARMode(a);
		return 0;
	}

	/// <summary>
	/// Unlike EnablePrepareARMode, this passes LuaARUtil's boolean result back to Lua and so
	/// returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableARMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		bool b = LuaARUtil.EnableARMode(a);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitARMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.InitARMode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseARMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.CloseARMode();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsARMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool a = LuaARUtil.IsARMode();
		LuaScriptMgr.Push(L, a);
		return 1;
	}

	/// <summary>
	/// Both numbers are narrowed to float, and slots 1 and 2 map in order to the first and second
	/// parameters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ARAmbientSetting(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		float b = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaARUtil.ARAmbientSetting(a, b);
		return 0;
	}

	/// <summary>
	/// Takes two numbers in slot order, narrows them to float and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CameraSetClipPlanes(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		float b = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaARUtil.CameraSetClipPlanes(a, b);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableUnityARVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.EnableUnityARVideo(a);
		return 0;
	}

	/// <summary>
	/// Slots 1 and 2 become floats and slot 3 an int. The (int) cast truncates toward zero, so 2.9
	/// becomes 2 and -1.5 becomes -1. The resulting LuaARHitTestResult is pushed as a single
	/// object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ARHitTestWithAnchor(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		float b = (float)LuaScriptMgr.GetNumber(L, 2);
		int c = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaARHitTestResult d = LuaARUtil.ARHitTestWithAnchor(a, b, c);
		LuaScriptMgr.PushObject(L, d);
		return 1;
	}

	/// <summary>
	/// This and ARCamGetRotation take no arguments and return one value each: a Vector3 here and a
	/// Quaternion there, through their Push overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ARCamGetPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector3 a = LuaARUtil.ARCamGetPosition();
		LuaScriptMgr.Push(L, a);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ARCamGetRotation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Quaternion a = LuaARUtil.ARCamGetRotation();
		LuaScriptMgr.Push(L, a);
		return 1;
	}

	/// <summary>
	/// GetARAnchor and GetUIAnchor each return one Transform to Lua and take no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetARAnchor(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Transform a = LuaARUtil.GetARAnchor();
		LuaScriptMgr.Push(L, a);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUIAnchor(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Transform a = LuaARUtil.GetUIAnchor();
		LuaScriptMgr.Push(L, a);
		return 1;
	}

	/// <summary>
	/// ToggleWorldScale, ToggleDebugPanel and ToggleAnchorLight each take one boolean from slot 1
	/// and push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToggleWorldScale(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ToggleWorldScale(a);
		return 0;
	}

	/// <summary>
	/// The scale comes in as a Lua number and is narrowed to float before being forwarded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetARWorldScale(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaARUtil.SetARWorldScale(a);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToggleDebugPanel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ToggleDebugPanel(a);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToggleAnchorLight(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.ToggleAnchorLight(a);
		return 0;
	}

	/// <summary>
	/// Slot 1 must hold a boxed Matrix4x4, since any other value makes the unboxing cast throw, and
	/// slot 2 a Vector3. The Vector3 computed by LuaARUtil is returned as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MatMulVec3(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Matrix4x4 a = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Matrix4x4));
		UnityEngine.Vector3 b = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 c = LuaARUtil.MatMulVec3(a, b);
		LuaScriptMgr.Push(L, c);
		return 1;
	}

	/// <summary>
	/// Same argument layout as MatMulVec3, but slot 2 is read as a Quaternion and a Quaternion is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MatMulQuater(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Matrix4x4 a = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Matrix4x4));
		UnityEngine.Quaternion b = LuaScriptMgr.GetQuaternion(L, 2);
		UnityEngine.Quaternion c = LuaARUtil.MatMulQuater(a, b);
		LuaScriptMgr.Push(L, c);
		return 1;
	}

	/// <summary>
	/// Reads a Vector2 from slot 1 and returns LuaARUtil's GameObject array as one Lua value
	/// through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RaycastObjs(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector2 a = LuaScriptMgr.GetVector2(L, 1);
		UnityEngine.GameObject[] b = LuaARUtil.RaycastObjs(a);
		LuaScriptMgr.PushArray(L, b);
		return 1;
	}

	/// <summary>
	/// GetUnityObject is given typeof(GameObject) to fetch slot 1, and the cast then gives the
	/// value its static type before it is forwarded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitializeARPlanePrefab(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject a = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaARUtil.InitializeARPlanePrefab(a);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginScanEffect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaARUtil.BeginScanEffect();
		return 0;
	}

	/// <summary>
	/// Takes one boolean and pushes nothing; BeginScanEffect above takes no arguments at all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBloomEffect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool a = LuaScriptMgr.GetBoolean(L, 1);
		LuaARUtil.SetBloomEffect(a);
		return 0;
	}

	/// <summary>
	/// This and SetSoundMaxOffset each take one number narrowed to float, push nothing and forward
	/// to separate LuaARUtil methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSoundMaxOffsetBase(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaARUtil.SetSoundMaxOffsetBase(a);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSoundMaxOffset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float a = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaARUtil.SetSoundMaxOffset(a);
		return 0;
	}

	/// <summary>
	/// The value that GetClassType pushes to Lua.
	/// </summary>
	private static System.Type classType = typeof(LuaARUtil);
}
