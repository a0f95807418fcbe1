/*
 * Exposes the controller component to Lua scripts through the LuaInterface bridge. Register gives
 * LuaScriptMgr a table of four callable entries and twenty-six getter and setter pairs. Each entry
 * is a static callback that reads its arguments from the Lua stack at L and returns how many
 * results it pushed. Every field accessor follows one path: stack slot 1 holds the Lua-side
 * object, which is mapped back to the controller and checked for null, and then the field is
 * either pushed or overwritten from slot 3. No state is shared between calls except the cached
 * Type in classType, and Lua can reach none of these members until Register has run.
 */
using System;
using LuaInterface;

public class U1_GSVertexBezierShape_U1_GSVertexBezierShapeControllerWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type, so every call hands Lua the same Type object.
	/// </summary>
	private static Type classType = typeof(global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController);

	/// <summary>
	/// Builds the method and field tables and registers them in a single call. The string in each
	/// LuaMethod or LuaField is the exact key Lua code uses. Renaming a controller member therefore
	/// means changing three things together: that string, the member access in its accessor pair,
	/// and the member name inside both accessors' error messages.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The bracketed length must equal the number of initializers or C# rejects the code, so
		// adding a method also means raising 4. "__eq" is the Lua metamethod key for the ==
		// operator, which routes comparisons to Lua_Eq. "New" is bound to a function that only
		// raises an error.
		LuaMethod[] array = new LuaMethod[4]
		{
			new LuaMethod("SetTargetTransform", SetTargetTransform),
			new LuaMethod("New", _CreateU1_GSVertexBezierShape_U1_GSVertexBezierShapeController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each LuaField pairs a getter and a setter for one public controller member, and 26 must
		// stay equal to the entry count. There are eleven Vector3 members: five plain ones, five
		// ending in 02, and realTargetPos. All eleven use the same Push and GetVector3 pattern.
		LuaField[] fields = new LuaField[26]
		{
			new LuaField("useCompCache", get_useCompCache, set_useCompCache),
			new LuaField("loopPlay", get_loopPlay, set_loopPlay),
			new LuaField("sourceShapeMat", get_sourceShapeMat, set_sourceShapeMat),
			new LuaField("fxNode", get_fxNode, set_fxNode),
			new LuaField("fxNodeSpeedCurve", get_fxNodeSpeedCurve, set_fxNodeSpeedCurve),
			new LuaField("rootParent", get_rootParent, set_rootParent),
			new LuaField("skinnedMeshRenderer", get_skinnedMeshRenderer, set_skinnedMeshRenderer),
			new LuaField("aheadVertexDefinition", get_aheadVertexDefinition, set_aheadVertexDefinition),
			new LuaField("beginPos", get_beginPos, set_beginPos),
			new LuaField("p1", get_p1, set_p1),
			new LuaField("p2", get_p2, set_p2),
			new LuaField("p3", get_p3, set_p3),
			new LuaField("targetPos", get_targetPos, set_targetPos),
			new LuaField("beginPos02", get_beginPos02, set_beginPos02),
			new LuaField("p1_02", get_p1_02, set_p1_02),
			new LuaField("p2_02", get_p2_02, set_p2_02),
			new LuaField("p3_02", get_p3_02, set_p3_02),
			new LuaField("targetPos02", get_targetPos02, set_targetPos02),
			new LuaField("realTargetPos", get_realTargetPos, set_realTargetPos),
			new LuaField("delayTime", get_delayTime, set_delayTime),
			new LuaField("totalTime", get_totalTime, set_totalTime),
			new LuaField("speedCurve", get_speedCurve, set_speedCurve),
			new LuaField("aheadVertexSpeedCurve", get_aheadVertexSpeedCurve, set_aheadVertexSpeedCurve),
			new LuaField("endingVertexSpeedCurve", get_endingVertexSpeedCurve, set_endingVertexSpeedCurve),
			new LuaField("alphaCurve", get_alphaCurve, set_alphaCurve),
			new LuaField("fresnelLightCurve", get_fresnelLightCurve, set_fresnelLightCurve)
		};
		// The dotted string is the name Lua sees, and the first typeof identifies the CLR type
		// behind it. MonoBehaviour is passed to RegisterLib as the base type for this
		// registration.
		LuaScriptMgr.RegisterLib(L, "U1_GSVertexBezierShape.U1_GSVertexBezierShapeController", typeof(global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController), array, fields, typeof(global::UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native code may call back into, which
	/// ahead-of-time compiled runtimes need in order to build the entry stub. Every callback here
	/// carries it and has the LuaCSFunction shape: one IntPtr state in, and an int count of pushed
	/// results out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateU1_GSVertexBezierShape_U1_GSVertexBezierShapeController(IntPtr L)
	{
		// Lua code calling New gets an error with this message instead of an instance. This
		// wrapper offers no way to create a controller, so any instance Lua holds was pushed by
		// other code.
		LuaDLL.luaL_error(L, "U1_GSVertexBezierShape.U1_GSVertexBezierShapeController class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns 1 because exactly one value, the Type cached in classType, is left on the stack for
	/// the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every getter below repeats this template. Lua passes the object being indexed in slot 1, and
	/// GetLuaObject maps it back to its CLR object. The explicit cast assumes that object is a
	/// controller, so a live object of some other type throws InvalidCastException at the cast
	/// before the null check is reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useCompCache(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		// A null here means slot 1 did not map to a live controller. The two branches separate two
		// cases: a plain Lua table that simply lacks this member, and any non-table value, such as
		// nil, being indexed.
		if (u1_GSVertexBezierShapeController == null)
		{
			// lua_type_32 reports the raw Lua type of slot 1. Only LUA_TTABLE selects the
			// unknown-member message, and every other type gets the nil-index wording.
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				// The setter for the same member uses identical text. The message alone therefore
				// does not show whether the failing access was a read or a write.
				LuaDLL.luaL_error(L, "unknown member name useCompCache");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useCompCache on a nil value");
			}
		}
		// The bool overload of Push turns the field into a Lua boolean. Returning 1 tells Lua that
		// this one value is the result of the index expression.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.useCompCache);
		return 1;
	}

	/// <summary>
	/// Reads loopPlay exactly as useCompCache is read. Nothing here starts or stops anything; it
	/// only reports the stored flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loopPlay(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopPlay on a nil value");
			}
		}
		// Pushes the current bool as a Lua boolean, so its value is fixed at the moment of the
		// read.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.loopPlay);
		return 1;
	}

	/// <summary>
	/// Same null handling as the getters above, for the material field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sourceShapeMat(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sourceShapeMat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sourceShapeMat on a nil value");
			}
		}
		// The upcast to UnityEngine.Object picks the engine-object overload of Push at compile
		// time. Without it, C# would bind whichever Push overload best matches Material.
		LuaScriptMgr.Push(L, (global::UnityEngine.Object)u1_GSVertexBezierShapeController.sourceShapeMat);
		return 1;
	}

	/// <summary>
	/// Reads the fxNode Transform using the same template.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fxNode(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fxNode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fxNode on a nil value");
			}
		}
		// Same engine-object push as sourceShapeMat, here applied to a Transform.
		LuaScriptMgr.Push(L, (global::UnityEngine.Object)u1_GSVertexBezierShapeController.fxNode);
		return 1;
	}

	/// <summary>
	/// Reads the speed curve attached to fxNode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fxNodeSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fxNodeSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fxNodeSpeedCurve on a nil value");
			}
		}
		// AnimationCurve is a plain managed class rather than a UnityEngine.Object, so it goes
		// through PushObject instead of the engine-object overload used for the Transform and
		// Material fields.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.fxNodeSpeedCurve);
		return 1;
	}

	/// <summary>
	/// Reads the rootParent Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rootParent(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rootParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rootParent on a nil value");
			}
		}
		// Another Transform, pushed through the engine-object overload just as fxNode is.
		LuaScriptMgr.Push(L, (global::UnityEngine.Object)u1_GSVertexBezierShapeController.rootParent);
		return 1;
	}

	/// <summary>
	/// Reads the SkinnedMeshRenderer reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skinnedMeshRenderer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skinnedMeshRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skinnedMeshRenderer on a nil value");
			}
		}
		// SkinnedMeshRenderer derives from UnityEngine.Object through Component, so the same
		// upcast and overload apply as for the Transform fields.
		LuaScriptMgr.Push(L, (global::UnityEngine.Object)u1_GSVertexBezierShapeController.skinnedMeshRenderer);
		return 1;
	}

	/// <summary>
	/// Reads the array of vertex ordering entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_aheadVertexDefinition(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aheadVertexDefinition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aheadVertexDefinition on a nil value");
			}
		}
		// PushArray hands Lua the array stored on the controller. The setter reads it back with
		// GetArrayObject over VertexMoveOrder, so both sides must change together if the element
		// type changes.
		LuaScriptMgr.PushArray(L, u1_GSVertexBezierShapeController.aheadVertexDefinition);
		return 1;
	}

	/// <summary>
	/// First of the eleven Vector3 getters. All of them share this exact shape and differ only in
	/// the member they read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beginPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beginPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beginPos on a nil value");
			}
		}
		// Vector3 is a struct, so reading the field takes a copy at this moment. Changes made to
		// the controller's field afterwards are not reflected in whatever Lua already received.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.beginPos);
		return 1;
	}

	/// <summary>
	/// Reads p1, the member after beginPos in the first group of five.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p1 on a nil value");
			}
		}
		// Pushes a copy of p1, as with beginPos.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p1);
		return 1;
	}

	/// <summary>
	/// Reads p2 from the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p2 on a nil value");
			}
		}
		// Same struct copy push as the other Vector3 getters.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p2);
		return 1;
	}

	/// <summary>
	/// Reads p3 from the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p3(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p3 on a nil value");
			}
		}
		// Pushes a copy of p3.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p3);
		return 1;
	}

	/// <summary>
	/// Reads targetPos, the last member of the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}
		// Pushes a copy of targetPos. Writing it back from Lua needs set_targetPos.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.targetPos);
		return 1;
	}

	/// <summary>
	/// Reads beginPos02, the first member of the second group of five.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beginPos02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beginPos02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beginPos02 on a nil value");
			}
		}
		// Pushes a copy, independent of beginPos from the first group.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.beginPos02);
		return 1;
	}

	/// <summary>
	/// Reads p1_02 from the second group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p1_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p1_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p1_02 on a nil value");
			}
		}
		// Same Vector3 push as p1.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p1_02);
		return 1;
	}

	/// <summary>
	/// Reads p2_02 from the second group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p2_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p2_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p2_02 on a nil value");
			}
		}
		// Same Vector3 push as p2.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p2_02);
		return 1;
	}

	/// <summary>
	/// Reads p3_02 from the second group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_p3_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p3_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p3_02 on a nil value");
			}
		}
		// Same Vector3 push as p3.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.p3_02);
		return 1;
	}

	/// <summary>
	/// Reads targetPos02, the last member of the second group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetPos02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos02 on a nil value");
			}
		}
		// Pushes a copy of targetPos02.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.targetPos02);
		return 1;
	}

	/// <summary>
	/// Reads realTargetPos, the Vector3 that belongs to neither group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_realTargetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name realTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index realTargetPos on a nil value");
			}
		}
		// Pushes a copy. Only set_realTargetPos in this wrapper assigns the field from Lua.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.realTargetPos);
		return 1;
	}

	/// <summary>
	/// Reads the float delayTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delayTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}
		// The float is pushed as a Lua number. Widening float to double is exact, so a delay
		// stored as 0.1f appears in Lua as about 0.10000000149 rather than 0.1.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.delayTime);
		return 1;
	}

	/// <summary>
	/// Reads the float totalTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_totalTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalTime on a nil value");
			}
		}
		// Shows the same float precision from Lua as delayTime does.
		LuaScriptMgr.Push(L, u1_GSVertexBezierShapeController.totalTime);
		return 1;
	}

	/// <summary>
	/// Reads the main speedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedCurve on a nil value");
			}
		}
		// Uses PushObject because AnimationCurve is not an engine object, matching
		// fxNodeSpeedCurve.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.speedCurve);
		return 1;
	}

	/// <summary>
	/// Reads aheadVertexSpeedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_aheadVertexSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aheadVertexSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aheadVertexSpeedCurve on a nil value");
			}
		}
		// Same PushObject path as the other curves.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.aheadVertexSpeedCurve);
		return 1;
	}

	/// <summary>
	/// Reads endingVertexSpeedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endingVertexSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endingVertexSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endingVertexSpeedCurve on a nil value");
			}
		}
		// Same PushObject path as the other curves.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.endingVertexSpeedCurve);
		return 1;
	}

	/// <summary>
	/// Reads alphaCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_alphaCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}
		// Same PushObject path as the other curves.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.alphaCurve);
		return 1;
	}

	/// <summary>
	/// Reads fresnelLightCurve, the last getter registered in the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fresnelLightCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fresnelLightCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fresnelLightCurve on a nil value");
			}
		}
		// Same PushObject path as the other curves.
		LuaScriptMgr.PushObject(L, u1_GSVertexBezierShapeController.fresnelLightCurve);
		return 1;
	}

	/// <summary>
	/// Every setter below repeats this template. Slot 1 is the target object, handled exactly as in
	/// the getters, and slot 3 holds the new value. Slot 2 is never read. The method returns 0
	/// because an assignment produces no Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useCompCache(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		// The null check and messages match the getter's, so a bad target fails the same way on
		// write as on read.
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useCompCache");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useCompCache on a nil value");
			}
		}
		// GetBoolean converts slot 3 to a bool, which is assigned with no further check.
		u1_GSVertexBezierShapeController.useCompCache = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes loopPlay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loopPlay(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loopPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loopPlay on a nil value");
			}
		}
		// Only the field changes here. No controller method is invoked as part of the assignment.
		u1_GSVertexBezierShapeController.loopPlay = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the material field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sourceShapeMat(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sourceShapeMat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sourceShapeMat on a nil value");
			}
		}
		// GetUnityObject is told to expect a Material in slot 3, and its result is cast to
		// Material before it is assigned.
		u1_GSVertexBezierShapeController.sourceShapeMat = (global::UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(global::UnityEngine.Material));
		return 0;
	}

	/// <summary>
	/// Writes the fxNode Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fxNode(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fxNode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fxNode on a nil value");
			}
		}
		// Same conversion as sourceShapeMat, with Transform as the expected type.
		u1_GSVertexBezierShapeController.fxNode = (global::UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(global::UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Writes the curve attached to fxNode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fxNodeSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fxNodeSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fxNodeSpeedCurve on a nil value");
			}
		}
		// GetNetObject is the read-side counterpart of PushObject for plain managed objects. The
		// typeof argument names AnimationCurve as the expected type, and the cast makes the
		// assignment compile.
		u1_GSVertexBezierShapeController.fxNodeSpeedCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Writes the rootParent Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rootParent(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rootParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rootParent on a nil value");
			}
		}
		// Converted the same way as fxNode.
		u1_GSVertexBezierShapeController.rootParent = (global::UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(global::UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Writes the SkinnedMeshRenderer reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skinnedMeshRenderer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skinnedMeshRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skinnedMeshRenderer on a nil value");
			}
		}
		// Same engine-object conversion, with SkinnedMeshRenderer as the expected type.
		u1_GSVertexBezierShapeController.skinnedMeshRenderer = (global::UnityEngine.SkinnedMeshRenderer)LuaScriptMgr.GetUnityObject(L, 3, typeof(global::UnityEngine.SkinnedMeshRenderer));
		return 0;
	}

	/// <summary>
	/// Writes the array of vertex ordering entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_aheadVertexDefinition(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aheadVertexDefinition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aheadVertexDefinition on a nil value");
			}
		}
		// GetArrayObject is generic over the element type, so slot 3 is read as VertexMoveOrder
		// elements, the same element type the getter passes to PushArray.
		u1_GSVertexBezierShapeController.aheadVertexDefinition = LuaScriptMgr.GetArrayObject<global::U1_GSVertexBezierShape.VertexMoveOrder>(L, 3);
		return 0;
	}

	/// <summary>
	/// First of the eleven Vector3 setters. All of them read slot 3 with GetVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beginPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beginPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beginPos on a nil value");
			}
		}
		// The struct is stored by value, so a vector that Lua keeps afterwards does not alias this
		// field.
		u1_GSVertexBezierShapeController.beginPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p1 of the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p1(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p1 on a nil value");
			}
		}
		// Same Vector3 conversion as beginPos.
		u1_GSVertexBezierShapeController.p1 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p2 of the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p2(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p2 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.p2 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p3 of the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p3(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p3 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.p3 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes targetPos of the first group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.targetPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes beginPos02, the first member of the second group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beginPos02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beginPos02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beginPos02 on a nil value");
			}
		}
		// Same Vector3 conversion. The first-group beginPos is left untouched.
		u1_GSVertexBezierShapeController.beginPos02 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p1_02.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p1_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p1_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p1_02 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.p1_02 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p2_02.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p2_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p2_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p2_02 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.p2_02 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes p3_02.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_p3_02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name p3_02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index p3_02 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.p3_02 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes targetPos02.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetPos02(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos02 on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.targetPos02 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes realTargetPos, the Vector3 outside both groups.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_realTargetPos(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name realTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index realTargetPos on a nil value");
			}
		}
		// Same Vector3 conversion.
		u1_GSVertexBezierShapeController.realTargetPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the float delayTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delayTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}
		// The explicit cast narrows GetNumber's double to float. A value of 0.1 is stored as 0.1f
		// and reads back through get_delayTime as about 0.10000000149. A number beyond float
		// range, such as 1e39, becomes infinity.
		u1_GSVertexBezierShapeController.delayTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the float totalTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_totalTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalTime on a nil value");
			}
		}
		// Same narrowing as delayTime. There is no range check here, so zero or negative totals
		// are stored as given.
		u1_GSVertexBezierShapeController.totalTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the main speedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedCurve on a nil value");
			}
		}
		// Same GetNetObject conversion as fxNodeSpeedCurve.
		u1_GSVertexBezierShapeController.speedCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Writes aheadVertexSpeedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_aheadVertexSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aheadVertexSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aheadVertexSpeedCurve on a nil value");
			}
		}
		// Same GetNetObject conversion.
		u1_GSVertexBezierShapeController.aheadVertexSpeedCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Writes endingVertexSpeedCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endingVertexSpeedCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endingVertexSpeedCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endingVertexSpeedCurve on a nil value");
			}
		}
		// Same GetNetObject conversion.
		u1_GSVertexBezierShapeController.endingVertexSpeedCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Writes alphaCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_alphaCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}
		// Same GetNetObject conversion.
		u1_GSVertexBezierShapeController.alphaCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Writes fresnelLightCurve, the last setter in the field table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fresnelLightCurve(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)luaObject;
		if (u1_GSVertexBezierShapeController == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fresnelLightCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fresnelLightCurve on a nil value");
			}
		}
		// Same GetNetObject conversion.
		u1_GSVertexBezierShapeController.fresnelLightCurve = (global::UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(global::UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// The only forwarded instance method. Lua supplies three stack values: the controller in slot
	/// 1 (the implicit self of a colon call), a Vector3 in slot 2 and a bool in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetTransform(IntPtr L)
	{
		// Checks the argument count against three before any slot is read.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Unlike the field accessors, self is fetched with GetUnityObjectSelf, which receives the
		// registered type name as text, and there is no separate null branch.
		global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController u1_GSVertexBezierShapeController = (global::U1_GSVertexBezierShape.U1_GSVertexBezierShapeController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "U1_GSVertexBezierShape.U1_GSVertexBezierShapeController");
		global::UnityEngine.Vector3 vector = LuaScriptMgr.GetVector3(L, 2);
		bool boolean = LuaScriptMgr.GetBoolean(L, 3);
		// The controller's own method decides what the bool flag means and what it returns. This
		// wrapper only forwards both arguments and pushes the bool result, hence return 1.
		bool value = u1_GSVertexBezierShapeController.SetTargetTransform(vector, boolean);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	/// <summary>
	/// Bound to the __eq key, so it runs when Lua compares two operands with ==.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// The left and right operands arrive in slots 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator turns anything that is not a UnityEngine.Object into null instead of
		// throwing.
		global::UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as global::UnityEngine.Object;
		global::UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as global::UnityEngine.Object;
		// This is UnityEngine.Object's overloaded ==, which compares instances and treats a
		// destroyed object as equal to null. For example, two distinct live controllers give
		// false. If neither operand maps to a UnityEngine.Object, both sides are null and the
		// result is true.
		bool value = @object == object2;
		// Pushes the comparison result as a Lua boolean. Returning 1 makes it the value of the ==
		// expression.
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
