/*
 * Exposes the movement component CSU1CS.CSMovement to Lua scripts by registering static callbacks
 * under the Lua name CSU1CS.CSMovement. Register pairs each script-visible method name with a
 * callback, and each field name with a getter and an optional setter, then passes both tables to
 * LuaScriptMgr along with the base type CSU1CS.CSBUCBase. Each callback receives the Lua state and
 * reads its arguments from the Lua stack, where the CSMovement instance sits at index 1. It then
 * forwards to the matching CSMovement member and returns the number of values it pushed back to
 * Lua. Field setters read the assigned value from index 3, after the object and the key.
 */
using System;
using LuaInterface;

public class CSU1CS_CSMovementWrap
{
	/// <summary>
	/// Builds the method and field tables and registers them, so it must run on a live Lua state
	/// before any script touches CSU1CS.CSMovement. Scripts see only the string names here, so
	/// renaming a string changes the API that scripts call. The C# callback names can change
	/// without affecting scripts.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Instance methods are meant to be called with colon syntax, so the object arrives as
		// argument 1. "New" maps to the constructor wrapper and "GetClassType" to the cached
		// System.Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ClearGridBlock", ClearGridBlock),
			new LuaMethod("SetGridBlock", SetGridBlock),
			new LuaMethod("Init", Init),
			new LuaMethod("SetRoundWanderInfos", SetRoundWanderInfos),
			new LuaMethod("SetCircleMoverInfos", SetCircleMoverInfos),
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
			new LuaMethod("New", _CreateCSU1CS_CSMovement),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter makes the field read-only from Lua: SQR2, pos and the m-prefixed fields
		// can be read but not assigned through this binding.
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
			new LuaField("mIsPosMoving", get_mIsPosMoving, null),
			new LuaField("mIsPosMoving2", get_mIsPosMoving2, null),
			new LuaField("mPosMovingTime", get_mPosMovingTime, null),
			new LuaField("mSkillMoveDuration", get_mSkillMoveDuration, null),
			new LuaField("mSkillMoveTargetPos", get_mSkillMoveTargetPos, null),
		};

		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSMovement", typeof(CSU1CS.CSMovement), regs, fields, typeof(CSU1CS.CSBUCBase));
	}

	/// <summary>
	/// Lua-side New. MonoPInvokeCallback marks each static callback so native Lua code can call it
	/// on ahead-of-time compiled platforms. Only the parameterless constructor is bound, so
	/// CSMovement.New() pushes one new instance and returns 1, while New(1) gives a count of 1 and
	/// raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSU1CS_CSMovement(IntPtr l)
	{
		int argc = LuaDLL.lua_gettop_32(l);
		if (argc == 0)
		{
			CSU1CS.CSMovement obj = new CSU1CS.CSMovement();
			LuaScriptMgr.PushObject(l, obj);
			return 1;
		}
		// luaL_error raises a Lua error and does not return normally; the return 0 after it only
		// satisfies C#'s rule that every path yields a value, and the same holds for the other
		// error paths below.
		LuaDLL.luaL_error(l, "invalid arguments to method: CSU1CS.CSMovement.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached type object as a single result and reads nothing from the stack, so any
	/// arguments are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr l)
	{
		LuaScriptMgr.Push(l, classType);
		return 1;
	}

	/// <summary>
	/// Initialized once with the class and shared by every call to GetClassType.
	/// </summary>
	static System.Type classType = typeof(CSU1CS.CSMovement);
	/// <summary>
	/// SQR2 is static, so this getter reads no instance from the stack; it has no setter, so
	/// scripts can only read it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SQR2(IntPtr l)
	{
		LuaScriptMgr.Push(l, CSU1CS.CSMovement.SQR2);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every getter and setter below: argument 1 is the indexed object. When it
	/// resolves to null, the Lua type of that slot picks the message: a table means the member name
	/// was looked up on a table without it, and anything else is reported as indexing nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockPos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name blockPos");
			else
				LuaDLL.luaL_error(l,"attempt to index blockPos on a nil value");
		}
		// Point-valued fields are pushed with PushValue, while numeric and boolean fields below go
		// through Push.
		LuaScriptMgr.PushValue(l,v.blockPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockSize(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l,1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name blockSize");
			else
				LuaDLL.luaL_error(l,"attempt to index blockSize on a nil value");
		}
		// blockSize is pushed as a number; the setter below truncates any fractional value written
		// back.
		LuaScriptMgr.Push(l,v.blockSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastPos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name lastPos");
			else
				LuaDLL.luaL_error(l,"attempt to index lastPos on a nil value");
		}
		LuaScriptMgr.PushValue(l,v.lastPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillMoveDurationLast(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name skillMoveDurationLast");
			else
				LuaDLL.luaL_error(l,"attempt to index skillMoveDurationLast on a nil value");
		}
		// The stored value is pushed as is, including whatever a script last assigned through
		// set_skillMoveDurationLast.
		LuaScriptMgr.Push(l,v.skillMoveDurationLast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curDir(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name curDir");
			else
				LuaDLL.luaL_error(l,"attempt to index curDir on a nil value");
		}
		LuaScriptMgr.PushValue(l,v.curDir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetMovePos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name TargetMovePos");
			else
				LuaDLL.luaL_error(l,"attempt to index TargetMovePos on a nil value");
		}
		LuaScriptMgr.PushValue(l,v.TargetMovePos);
		return 1;
	}

	/// <summary>
	/// pos is registered without a setter, so a script can read the current position here but must
	/// move the object through the movement methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name pos");
			else
				LuaDLL.luaL_error(l,"attempt to index pos on a nil value");
		}
		LuaScriptMgr.PushValue(l,v.pos);
		return 1;
	}

	/// <summary>
	/// mIsPosMoving and mIsPosMoving2 are read-only flags here; Lua can observe them but not change
	/// them through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsPosMoving(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name mIsPosMoving");
			else
				LuaDLL.luaL_error(l,"attempt to index mIsPosMoving on a nil value");
		}
		LuaScriptMgr.Push(l,v.mIsPosMoving);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsPosMoving2(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name mIsPosMoving2");
			else
				LuaDLL.luaL_error(l,"attempt to index mIsPosMoving2 on a nil value");
		}
		LuaScriptMgr.Push(l,v.mIsPosMoving2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mPosMovingTime(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name mPosMovingTime");
			else
				LuaDLL.luaL_error(l,"attempt to index mPosMovingTime on a nil value");
		}
		LuaScriptMgr.Push(l,v.mPosMovingTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSkillMoveDuration(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name mSkillMoveDuration");
			else
				LuaDLL.luaL_error(l,"attempt to index mSkillMoveDuration on a nil value");
		}
		LuaScriptMgr.Push(l,v.mSkillMoveDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSkillMoveTargetPos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name mSkillMoveTargetPos");
			else
				LuaDLL.luaL_error(l,"attempt to index mSkillMoveTargetPos on a nil value");
		}
		LuaScriptMgr.PushValue(l,v.mSkillMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// Setters serve assignments such as obj.blockPos = p, which reach the callback as object, key
	/// and value; the value therefore sits at index 3, and index 2 holds the field name, which is
	/// not read. Setters push nothing and return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockPos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name blockPos");
			else
				LuaDLL.luaL_error(l,"attempt to index blockPos on a nil value");
		}
		v.blockPos=(CSPoint2D)LuaScriptMgr.GetNetObject(l, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockSize(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name blockSize");
			else
				LuaDLL.luaL_error(l,"attempt to index blockSize on a nil value");
		}
		// Lua numbers arrive as double and the cast truncates toward zero: assigning 3.7 stores 3
		// and assigning -3.7 stores -3.
		v.blockSize=(int)LuaScriptMgr.GetNumber(l, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastPos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name lastPos");
			else
				LuaDLL.luaL_error(l,"attempt to index lastPos on a nil value");
		}
		v.lastPos=(CSPoint2D)LuaScriptMgr.GetNetObject(l, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillMoveDurationLast(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name skillMoveDurationLast");
			else
				LuaDLL.luaL_error(l,"attempt to index skillMoveDurationLast on a nil value");
		}
		// The number is assigned without a cast, so unlike blockSize no fractional part is
		// dropped.
		v.skillMoveDurationLast=LuaScriptMgr.GetNumber(l, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curDir(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name curDir");
			else
				LuaDLL.luaL_error(l,"attempt to index curDir on a nil value");
		}
		v.curDir=(CSPoint2D)LuaScriptMgr.GetNetObject(l, 3, typeof(CSPoint2D));
		return 0;
	}

	/// <summary>
	/// Assigning obj.TargetMovePos writes the field directly; the SetTargetMovePos method wrapper
	/// near the end of the class is a separate path that calls into CSMovement instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetMovePos(IntPtr l)
	{
		object o = LuaScriptMgr.GetLuaObject(l, 1);
		CSU1CS.CSMovement v = (CSU1CS.CSMovement)o;
		if(v==null)
		{
			LuaTypes t=LuaDLL.lua_type_32(l,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(l, "unknown member name TargetMovePos");
			else
				LuaDLL.luaL_error(l,"attempt to index TargetMovePos on a nil value");
		}
		v.TargetMovePos=(CSPoint2D)LuaScriptMgr.GetNetObject(l, 3, typeof(CSPoint2D));
		return 0;
	}

	/// <summary>
	/// Method wrappers count the instance in CheckArgsCount, so a count of 1 means no script
	/// arguments and 3 means two. GetNetObjectSelf takes the instance from index 1, so scripts call
	/// m:ClearGridBlock() with a colon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearGridBlock(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.ClearGridBlock();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGridBlock(IntPtr l)
	{
		// Expects the instance plus two numbers; both are passed on as doubles in stack order.
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		System.Double arg0=(System.Double)LuaScriptMgr.GetNumber(l,2);
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.SetGridBlock(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		// The second script argument is cast to Int32, so Init(p, 2.9) passes 2.
		System.Int32 arg1=(System.Int32)LuaScriptMgr.GetNumber(l,3);
		obj.Init(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRoundWanderInfos(IntPtr l)
	{
		// Same point-then-number layout as Init, but here the number is passed on as a double
		// without truncation.
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.SetRoundWanderInfos(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleMoverInfos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.SetCircleMoverInfos(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToFrontUnit(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.MoveToFrontUnit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPos(IntPtr l)
	{
		// Expects exactly one CSPoint2D after the instance; MoveToPosCanStop, MoveToPos2 and
		// StopAtPosition below use the same layout.
		LuaScriptMgr.CheckArgsCount(l, 2);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		obj.MoveToPos(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPosCanStop(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 2);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		obj.MoveToPosCanStop(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPosOnTime(IntPtr l)
	{
		// Takes a point and a number, both forwarded unchanged to CSMovement.MoveToPosOnTime.
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.MoveToPosOnTime(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TeleportToPos(IntPtr l)
	{
		// Picks the C# overload from the stack size alone. m:TeleportToPos(p) gives a count of 2
		// and passes a CSPoint2D, while m:TeleportToPos(x, y) gives 3 and passes two doubles. The
		// argument types play no part in the choice.
		int count = LuaDLL.lua_gettop_32(l);

		if(count==2)
		{
			CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
			CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
			obj.TeleportToPos(arg0);
			return 0;
		}
		else if(count==3)
		{
			CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
			System.Double arg0=(System.Double)LuaScriptMgr.GetNumber(l,2);
			System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
			obj.TeleportToPos(arg0,arg1);
			return 0;
		}
		// Any other count, for example m:TeleportToPos() with count 1, raises a Lua error.
		LuaDLL.luaL_error(l, "invalid arguments to method: CSU1CS.CSMovement.TeleportToPos");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToPos2(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 2);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		obj.MoveToPos2(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMoveToPos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.StopMoveToPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveInRound(IntPtr l)
	{
		// Same point-then-number layout as SetRoundWanderInfos, forwarded to MoveInRound.
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.MoveInRound(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveStop(IntPtr l)
	{
		// MoveStop, MoveToTeamFrontPatrol, StabbedAtCurPos and JumpUpAtCurPos take no script
		// arguments and push nothing.
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.MoveStop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToTeamFrontPatrol(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.MoveToTeamFrontPatrol();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StabbedAtCurPos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.StabbedAtCurPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpUpAtCurPos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.JumpUpAtCurPos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveByCircle(IntPtr l)
	{
		// Point plus a double, in that order, matching SetCircleMoverInfos.
		LuaScriptMgr.CheckArgsCount(l, 3);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		System.Double arg1=(System.Double)LuaScriptMgr.GetNumber(l,3);
		obj.MoveByCircle(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAtPosition(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 2);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
		obj.StopAtPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTargetMovePos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		obj.ClearTargetMovePos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAtTargetMovePos(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		// Returns 1 because one boolean result is pushed. Apart from the getters, only this,
		// IsPosMoving, New, GetClassType and the one-argument form of SetTargetMovePos give Lua a
		// value back.
		System.Boolean o=obj.IsAtTargetMovePos();
		LuaScriptMgr.Push(l,o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPosMoving(IntPtr l)
	{
		LuaScriptMgr.CheckArgsCount(l, 1);
		CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
		// The result comes from the IsPosMoving method, not from the mIsPosMoving field; both are
		// readable from Lua.
		System.Boolean o=obj.IsPosMoving();
		LuaScriptMgr.Push(l,o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetMovePos(IntPtr l)
	{
		// Two overloads share one Lua name. Called with only the instance (count 1), it calls the
		// parameterless SetTargetMovePos and returns its CSPoint2D as one result. Called with a
		// point (count 2), it passes that point on and returns nothing.
		int count = LuaDLL.lua_gettop_32(l);

		if(count==1)
		{
			CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
			CSPoint2D o=obj.SetTargetMovePos();
			LuaScriptMgr.PushValue(l,o);
			return 1;
		}
		else if(count==2)
		{
			CSU1CS.CSMovement obj = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObjectSelf(l, 1, "CSU1CS.CSMovement");
			CSPoint2D arg0=(CSPoint2D)LuaScriptMgr.GetNetObject(l,2, typeof(CSPoint2D));
			obj.SetTargetMovePos(arg0);
			return 0;
		}
		// Any other count, such as a point followed by an extra argument, raises a Lua error.
		LuaDLL.luaL_error(l, "invalid arguments to method: CSU1CS.CSMovement.SetTargetMovePos");
		return 0;
	}
}
