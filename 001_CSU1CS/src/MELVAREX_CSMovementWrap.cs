/*
 * Lets Lua scripts create and drive MELVAREX.CSMovement objects. Register hands a table of method
 * callbacks and a table of field getter/setter pairs to LuaScriptMgr.RegisterLib under the name
 * "MELVAREX.CSMovement", with CSBUCBase as the parent type. Each callback reads its arguments from
 * the Lua stack by position, with the instance at slot 1, and calls the matching C# member. Field
 * accessors raise a Lua error when slot 1 does not resolve to an object. TeleportToPos,
 * StopAtPosition and SetTargetMovePos choose a C# overload from the number of stack values.
 */
using LuaInterface;
using System;
using UnityEngine;

/// <summary>
/// Binds MELVAREX.CSMovement to Lua. Each callback returns how many values it left on the Lua
/// stack for the script, so a method that returns nothing to Lua returns 0 and every getter returns
/// 1.
/// </summary>
public class MELVAREX_CSMovementWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script uses the library. Passing
	/// typeof(MELVAREX.CSBUCBase) as the last argument registers this library as derived from that
	/// type.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name a script calls with its callback. "New" maps to the
		// constructor wrapper and "GetClassType" to the type getter; renaming an entry changes
		// what scripts must call.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LookAt", LookAt),
			new LuaMethod("Init", Init),
			new LuaMethod("MoveToFrontUnit", MoveToFrontUnit),
			new LuaMethod("MoveToPos", MoveToPos),
			new LuaMethod("MoveToPosCanStop", MoveToPosCanStop),
			new LuaMethod("MoveToPosOnTime", MoveToPosOnTime),
			new LuaMethod("TeleportToPos", TeleportToPos),
			new LuaMethod("MoveToPos2", MoveToPos2),
			new LuaMethod("StopMoveToPos", StopMoveToPos),
			new LuaMethod("MoveInRound", MoveInRound),
			new LuaMethod("MoveStop", MoveStop),
			new LuaMethod("MoveToTeamFrontPatrol", MoveToTeamFrontPatrol),
			new LuaMethod("StabbedAtCurPos", StabbedAtCurPos),
			new LuaMethod("JumpUpAtCurPos", JumpUpAtCurPos),
			new LuaMethod("MoveByCircle", MoveByCircle),
			new LuaMethod("StopAtPosition", StopAtPosition),
			new LuaMethod("ClearTargetMovePos", ClearTargetMovePos),
			new LuaMethod("IsAtTargetMovePos", IsAtTargetMovePos),
			new LuaMethod("IsPosMoving", IsPosMoving),
			new LuaMethod("SetTargetMovePos", SetTargetMovePos),
			new LuaMethod("New", _CreateMELVAREX_CSMovement),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field has a getter and an optional setter. SQR2, pos, mSkillMoveDuration and
		// mSkillMoveTargetPos register null as their setter, so Lua has no callback for assigning
		// them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SQR2", get_SQR2, null),
			new LuaField("blockPos", get_blockPos, set_blockPos),
			new LuaField("blockSize", get_blockSize, set_blockSize),
			new LuaField("lastPos", get_lastPos, set_lastPos),
			new LuaField("skillMoveDurationLast", get_skillMoveDurationLast, set_skillMoveDurationLast),
			new LuaField("curDir", get_curDir, set_curDir),
			new LuaField("TargetMovePos", get_TargetMovePos, set_TargetMovePos),
			new LuaField("pos", get_pos, null),
			new LuaField("mSkillMoveDuration", get_mSkillMoveDuration, null),
			new LuaField("mSkillMoveTargetPos", get_mSkillMoveTargetPos, null),
		};

		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSMovement", typeof(MELVAREX.CSMovement), regs, fields, typeof(MELVAREX.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMELVAREX_CSMovement(IntPtr L)
	{
		// The argument count decides whether construction is allowed. Only zero arguments are
		// accepted: MELVAREX.CSMovement.New() pushes a fresh instance, while New(x) gives a count
		// of 1 and reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			MELVAREX.CSMovement obj = new MELVAREX.CSMovement();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error, so the return 0 below only matters if control comes
			// back here.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSMovement.New");
		}

		return 0;
	}

	/// <summary>
	/// The Type object pushed by GetClassType, computed once when the class is initialised.
	/// </summary>
	static Type classType = typeof(MELVAREX.CSMovement);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SQR2(IntPtr L)
	{
		// SQR2 is static, so this getter never reads slot 1 and works without an instance.
		LuaScriptMgr.Push(L, MELVAREX.CSMovement.SQR2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockPos(IntPtr L)
	{
		// Every instance getter and setter starts with this pattern: it resolves slot 1 to the C#
		// object and checks it for null before touching a member.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A null object whose slot 1 is a Lua table means the table has no C# object behind
			// it, so the error reports an unknown member. Any other value, such as nil, gets the
			// "attempt to index" message instead.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockPos on a nil value");
			}
		}

		// CSPoint2D fields such as blockPos are pushed through PushValue, while numeric fields
		// such as blockSize and skillMoveDurationLast use Push.
		LuaScriptMgr.PushValue(L, obj.blockPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockSize on a nil value");
			}
		}

		// blockSize is an int, which reaches Lua as a number.
		LuaScriptMgr.Push(L, obj.blockSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastPos on a nil value");
			}
		}

		// lastPos is a CSPoint2D and goes through PushValue like the other point fields.
		LuaScriptMgr.PushValue(L, obj.lastPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillMoveDurationLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveDurationLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveDurationLast on a nil value");
			}
		}

		// skillMoveDurationLast is pushed as a number, and set_skillMoveDurationLast writes it
		// back without conversion.
		LuaScriptMgr.Push(L, obj.skillMoveDurationLast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curDir on a nil value");
			}
		}

		// curDir is a CSPoint2D and can also be assigned from Lua through set_curDir.
		LuaScriptMgr.PushValue(L, obj.curDir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetMovePos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetMovePos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetMovePos on a nil value");
			}
		}

		// TargetMovePos can also be changed through the SetTargetMovePos and ClearTargetMovePos
		// methods registered above.
		LuaScriptMgr.PushValue(L, obj.TargetMovePos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pos on a nil value");
			}
		}

		// pos has no setter in the field table. Scripts that need to move the object call the
		// movement or teleport methods instead.
		LuaScriptMgr.PushValue(L, obj.pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSkillMoveDuration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSkillMoveDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSkillMoveDuration on a nil value");
			}
		}

		// mSkillMoveDuration is readable only, unlike skillMoveDurationLast, which also has a
		// setter.
		LuaScriptMgr.Push(L, obj.mSkillMoveDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSkillMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSkillMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSkillMoveTargetPos on a nil value");
			}
		}

		// Like pos, mSkillMoveTargetPos registers no setter.
		LuaScriptMgr.PushValue(L, obj.mSkillMoveTargetPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockPos on a nil value");
			}
		}

		// Setters take the new value from slot 3 and skip slot 2, matching the table, key, value
		// order of a Lua assignment. Slot 3 is converted to a CSPoint2D.
		obj.blockPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockSize on a nil value");
			}
		}

		// The Lua number is truncated toward zero by the int cast. For example, 2.9 becomes 2 and
		// -2.9 becomes -2, so fractional block sizes are silently dropped.
		obj.blockSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastPos on a nil value");
			}
		}

		obj.lastPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillMoveDurationLast(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveDurationLast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveDurationLast on a nil value");
			}
		}

		// This stores the double exactly as Lua supplied it, with no rounding.
		obj.skillMoveDurationLast = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curDir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curDir");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curDir on a nil value");
			}
		}

		// Assigns the direction as given; nothing here normalises it.
		obj.curDir = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetMovePos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetMovePos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetMovePos on a nil value");
			}
		}

		obj.TargetMovePos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LookAt(IntPtr L)
	{
		// Two slots are expected. With obj:LookAt(p), Lua's colon syntax puts obj at slot 1 and p
		// at slot 2; a call with the wrong count fails the check before the object is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.LookAt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Init takes the instance, a point and a number. The number at slot 3 is truncated to int,
		// so 5.7 is passed as 5.
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.Init(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToFrontUnit(IntPtr L)
	{
		// Only the instance is on the stack; the C# method takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.MoveToFrontUnit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPos(IntPtr L)
	{
		// MoveToPos, MoveToPosCanStop and MoveToPos2 share the same shape: the instance at slot 1
		// and one CSPoint2D at slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.MoveToPos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPosCanStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.MoveToPosCanStop(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPosOnTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		// The number at slot 3 is passed on as a double, with no int truncation as in Init.
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.MoveToPosOnTime(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TeleportToPos(IntPtr L)
	{
		// The overload is picked by stack size alone, not by argument types. obj:TeleportToPos(p)
		// gives a count of 2 and uses the point overload. obj:TeleportToPos(3, 4) gives 3 and
		// calls TeleportToPos(3.0, 4.0).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			obj.TeleportToPos(arg0);
			return 0;
		}
		else if (count == 3)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			double arg0 = LuaScriptMgr.GetNumber(L, 2);
			double arg1 = LuaScriptMgr.GetNumber(L, 3);
			obj.TeleportToPos(arg0,arg1);
			return 0;
		}
		else
		{
			// Any other count, including a bare call with only the instance, ends here.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSMovement.TeleportToPos");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPos2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.MoveToPos2(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMoveToPos(IntPtr L)
	{
		// The stop and state-change methods from here to ClearTargetMovePos take only the instance
		// and return nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.StopMoveToPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveInRound(IntPtr L)
	{
		// Both MoveInRound and MoveByCircle read a point from slot 2 and a double from slot 3, in
		// that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.MoveInRound(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.MoveStop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToTeamFrontPatrol(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.MoveToTeamFrontPatrol();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StabbedAtCurPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.StabbedAtCurPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpUpAtCurPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.JumpUpAtCurPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveByCircle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.MoveByCircle(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAtPosition(IntPtr L)
	{
		// Dispatches exactly as TeleportToPos does. Two slots select the CSPoint2D overload; three
		// slots pass two numbers as doubles. For example, obj:StopAtPosition(1.5, 2) calls
		// StopAtPosition(1.5, 2.0).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			obj.StopAtPosition(arg0);
			return 0;
		}
		else if (count == 3)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			double arg0 = LuaScriptMgr.GetNumber(L, 2);
			double arg1 = LuaScriptMgr.GetNumber(L, 3);
			obj.StopAtPosition(arg0,arg1);
			return 0;
		}
		else
		{
			// Counts other than 2 or 3 raise this error.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSMovement.StopAtPosition");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTargetMovePos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		obj.ClearTargetMovePos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAtTargetMovePos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		// The C# bool becomes a Lua boolean. This is one of the few method callbacks that returns
		// 1.
		bool o = obj.IsAtTargetMovePos();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPosMoving(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
		// IsPosMoving follows the same pattern: it pushes the bool result and returns 1.
		bool o = obj.IsPosMoving();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetMovePos(IntPtr L)
	{
		// The same Lua name either reads or writes, depending on the argument count. With only the
		// instance, the parameterless overload's CSPoint2D result is pushed and 1 is returned.
		// With a point at slot 2, the point overload is called and nothing is returned.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			CSPoint2D o = obj.SetTargetMovePos();
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 2)
		{
			MELVAREX.CSMovement obj = (MELVAREX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMovement");
			CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			obj.SetTargetMovePos(arg0);
			return 0;
		}
		else
		{
			// Three or more slots, or none at all, fall through to this error.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSMovement.SetTargetMovePos");
		}

		return 0;
	}
}
