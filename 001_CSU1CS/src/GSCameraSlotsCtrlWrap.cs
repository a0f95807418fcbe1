/*
 * Exposes GSCameraSlotsCtrl to Lua scripts through the LuaInterface bridge. Register builds a
 * table of method callbacks and a table of field getter/setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib under the name "GSCameraSlotsCtrl", with MonoBehaviour named as the
 * parent type. Each callback reads its arguments from the Lua stack by index, calls the matching
 * member on the component, pushes any result and returns how many values it pushed. The field
 * getters and setters share one guard: stack slot 1 must hold the component, or a Lua error is
 * raised whose wording depends on whether that slot is a table.
 */
using System;
using LuaInterface;

public class GSCameraSlotsCtrlWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua, so scripts can ask for the wrapped
	/// class without reflection on their side.
	/// </summary>
	private static System.Type classType = typeof(GSCameraSlotsCtrl);

	public GSCameraSlotsCtrlWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// "New" maps to a callback that only raises an error, so Lua scripts cannot construct this
		// component. "__eq" installs Lua's equality metamethod for it.
		LuaMethod[] luaMethod = new LuaMethod[] { new LuaMethod("LerpPosition", new LuaCSFunction(GSCameraSlotsCtrlWrap.LerpPosition)), new LuaMethod("LerpEulerAngles", new LuaCSFunction(GSCameraSlotsCtrlWrap.LerpEulerAngles)), new LuaMethod("LerpBoardFlicker", new LuaCSFunction(GSCameraSlotsCtrlWrap.LerpBoardFlicker)), new LuaMethod("EvaluateNamedCurve", new LuaCSFunction(GSCameraSlotsCtrlWrap.EvaluateNamedCurve)), new LuaMethod("New", new LuaCSFunction(GSCameraSlotsCtrlWrap._CreateGSCameraSlotsCtrl)), new LuaMethod("GetClassType", new LuaCSFunction(GSCameraSlotsCtrlWrap.GetClassType)), new LuaMethod("__eq", new LuaCSFunction(GSCameraSlotsCtrlWrap.Lua_Eq)) };
		// Each entry pairs a getter with a setter under the field's Lua-visible name. Both
		// callbacks of a pair expect the component in slot 1.
		LuaField[] luaField = new LuaField[] { new LuaField("positionLerp", new LuaCSFunction(GSCameraSlotsCtrlWrap.get_positionLerp), new LuaCSFunction(GSCameraSlotsCtrlWrap.set_positionLerp)), new LuaField("rotationLerp", new LuaCSFunction(GSCameraSlotsCtrlWrap.get_rotationLerp), new LuaCSFunction(GSCameraSlotsCtrlWrap.set_rotationLerp)), new LuaField("boardFlickerLerp", new LuaCSFunction(GSCameraSlotsCtrlWrap.get_boardFlickerLerp), new LuaCSFunction(GSCameraSlotsCtrlWrap.set_boardFlickerLerp)), new LuaField("curves", new LuaCSFunction(GSCameraSlotsCtrlWrap.get_curves), new LuaCSFunction(GSCameraSlotsCtrlWrap.set_curves)), new LuaField("jumpSpeed", new LuaCSFunction(GSCameraSlotsCtrlWrap.get_jumpSpeed), new LuaCSFunction(GSCameraSlotsCtrlWrap.set_jumpSpeed)) };
		LuaScriptMgr.RegisterLib(L, "GSCameraSlotsCtrl", typeof(GSCameraSlotsCtrl), luaMethod, luaField, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGSCameraSlotsCtrl(IntPtr L)
	{
		// In the Lua C API, luaL_error raises an error and does not return to the caller. The
		// return below is there only so the method compiles.
		LuaDLL.luaL_error(L, "GSCameraSlotsCtrl class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSCameraSlotsCtrlWrap.classType);
		// The return value of every callback is the count of values left on the Lua stack for the
		// script. Here that is the single Type object.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_positionLerp(IntPtr L)
	{
		// Slot 1 holds whatever the script indexed, for example the component in
		// `ctrl.positionLerp`.
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			// The error text tells two cases apart. A table in slot 1 means a Lua table that
			// simply lacks this member. Any other value is reported as indexing nil.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name positionLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index positionLerp on a nil value");
			}
		}
		// This is reached only with a non-null component, because luaL_error above does not
		// return. The AnimationCurve is pushed as an object reference rather than being converted
		// to a Lua value.
		LuaScriptMgr.PushObject(L, gSCameraSlotsCtrl.positionLerp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rotationLerp(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotationLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotationLerp on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, gSCameraSlotsCtrl.rotationLerp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_boardFlickerLerp(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name boardFlickerLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index boardFlickerLerp on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, gSCameraSlotsCtrl.boardFlickerLerp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_curves(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curves");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curves on a nil value");
			}
		}
		// The NamedCurve array goes through PushArray rather than PushObject, which is the path
		// for arrays.
		LuaScriptMgr.PushArray(L, gSCameraSlotsCtrl.curves);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_jumpSpeed(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name jumpSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index jumpSpeed on a nil value");
			}
		}
		// jumpSpeed is a plain number, so it is pushed by value. Lua then receives a number rather
		// than an object reference.
		LuaScriptMgr.Push(L, gSCameraSlotsCtrl.jumpSpeed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_positionLerp(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name positionLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index positionLerp on a nil value");
			}
		}
		// The new value is read from slot 3, not slot 2. For an assignment such as
		// `ctrl.positionLerp = c`, Lua's __newindex protocol passes (object, key, value), so slot
		// 2 holds the field name.
		gSCameraSlotsCtrl.positionLerp = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		// Setters push nothing, so they report zero results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rotationLerp(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotationLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotationLerp on a nil value");
			}
		}
		gSCameraSlotsCtrl.rotationLerp = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_boardFlickerLerp(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name boardFlickerLerp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index boardFlickerLerp on a nil value");
			}
		}
		gSCameraSlotsCtrl.boardFlickerLerp = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_curves(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curves");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curves on a nil value");
			}
		}
		// GetArrayObject converts the Lua-side array in slot 3 into a NamedCurve[] before it
		// replaces the component's array.
		gSCameraSlotsCtrl.curves = LuaScriptMgr.GetArrayObject<GSCameraSlotsCtrl.NamedCurve>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_jumpSpeed(IntPtr L)
	{
		var luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)luaObject;
		if (gSCameraSlotsCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name jumpSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index jumpSpeed on a nil value");
			}
		}
		// Lua numbers are doubles, so the value narrows to float here. For example, 0.1 stored as
		// a double becomes the nearest float.
		gSCameraSlotsCtrl.jumpSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LerpPosition(IntPtr L)
	{
		// Five slots are required: the component plus four arguments. A colon call such as
		// `ctrl:LerpPosition(a, b, t, w)` fills slot 1 with `ctrl` automatically.
		LuaScriptMgr.CheckArgsCount(L, 5);
		// GetUnityObjectSelf is given the class name so that a bad slot 1 can be reported against
		// this type.
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSCameraSlotsCtrl");
		UnityEngine.Vector3 vector3 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 vector31 = LuaScriptMgr.GetVector3(L, 3);
		float _float = (float)LuaScriptMgr.GetNumber(L, 4);
		float num = (float)LuaScriptMgr.GetNumber(L, 5);
		// Both Vector3 values and both numbers are passed through in stack order. The computation
		// itself is done by the component.
		UnityEngine.Vector3 vector32 = gSCameraSlotsCtrl.LerpPosition(vector3, vector31, _float, num);
		LuaScriptMgr.Push(L, vector32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LerpEulerAngles(IntPtr L)
	{
		// LerpEulerAngles uses the same five-slot layout as LerpPosition: self, two Vector3 values
		// and two numbers.
		LuaScriptMgr.CheckArgsCount(L, 5);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSCameraSlotsCtrl");
		UnityEngine.Vector3 vector3 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 vector31 = LuaScriptMgr.GetVector3(L, 3);
		float _float = (float)LuaScriptMgr.GetNumber(L, 4);
		float num = (float)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.Vector3 vector32 = gSCameraSlotsCtrl.LerpEulerAngles(vector3, vector31, _float, num);
		LuaScriptMgr.Push(L, vector32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LerpBoardFlicker(IntPtr L)
	{
		// Only four slots are needed here: self, two Colors and a single number.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSCameraSlotsCtrl");
		UnityEngine.Color color = LuaScriptMgr.GetColor(L, 2);
		UnityEngine.Color color1 = LuaScriptMgr.GetColor(L, 3);
		float _float = (float)LuaScriptMgr.GetNumber(L, 4);
		// The blended Color is pushed back as one value, so the script gets exactly one result.
		UnityEngine.Color colorA = gSCameraSlotsCtrl.LerpBoardFlicker(color, color1, _float);
		LuaScriptMgr.Push(L, colorA);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EvaluateNamedCurve(IntPtr L)
	{
		// Three slots are required: self, a curve name string and a number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GSCameraSlotsCtrl gSCameraSlotsCtrl = (GSCameraSlotsCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSCameraSlotsCtrl");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		float _float = (float)LuaScriptMgr.GetNumber(L, 3);
		// The name lookup and the evaluation happen inside the component. This wrapper only
		// converts the string and the float and pushes back the float result.
		float num = gSCameraSlotsCtrl.EvaluateNamedCurve(luaString, _float);
		LuaScriptMgr.Push(L, num);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any value that is not a UnityEngine.Object into null instead of throwing an
		// exception.
		UnityEngine.Object object1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null. Two
		// values that both became null above also compare equal. For example, comparing two plain
		// Lua tables yields true.
		LuaScriptMgr.Push(L, object1 == object2);
		return 1;
	}
}
