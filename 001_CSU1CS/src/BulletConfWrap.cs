/*
 * Exposes the BulletConf type to Lua scripts through LuaInterface. Register builds two tables and
 * hands them to LuaScriptMgr.RegisterLib under the global name "BulletConf": one with the New and
 * GetClassType methods, and one pairing each of fifteen field names with a getter and a setter
 * callback. Every callback receives the Lua state pointer, reads its inputs by stack index, and
 * returns how many values it pushed back. Getters read the object at slot 1 and push one field
 * value. Setters read the object at slot 1 and the new value at slot 3, then write the field in
 * place. Register must run on a state before scripts there can use BulletConf.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state; the only static member is the cached classType.
/// </summary>
public class BulletConfWrap
{    
	/// <summary>
	/// The strings in both tables are the names Lua code sees. Renaming one changes only the
	/// script-side name; the callbacks still read and write the same C# field.
	/// </summary>
	public static void Register(IntPtr L ) {LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateBulletConf),
		new LuaMethod("GetClassType", GetClassType),
	}; LuaField[] fields = new LuaField[]
	{
		new LuaField("startPos", get_startPos, set_startPos),
		new LuaField("targetPos", get_targetPos, set_targetPos),
		new LuaField("hitEfx", get_hitEfx, set_hitEfx),
		new LuaField("bulletEfx", get_bulletEfx, set_bulletEfx),
		new LuaField("atkerInstID", get_atkerInstID, set_atkerInstID),
		new LuaField("targetInstID", get_targetInstID, set_targetInstID),
		new LuaField("flySpd", get_flySpd, set_flySpd),
		new LuaField("bulletEffectLevel", get_bulletEffectLevel, set_bulletEffectLevel),
		new LuaField("hitEffectLevel", get_hitEffectLevel, set_hitEffectLevel),
		new LuaField("hitEfxFollowAnchor", get_hitEfxFollowAnchor, set_hitEfxFollowAnchor),
		new LuaField("uniqID", get_uniqID, set_uniqID),
		new LuaField("skillInstID", get_skillInstID, set_skillInstID),
		new LuaField("skillID", get_skillID, set_skillID),
		new LuaField("mBulletType", get_mBulletType, set_mBulletType),
		new LuaField("mSkillStageMethod", get_mSkillStageMethod, set_mSkillStageMethod),
	};

	// Passes System.Object as the base type, so no other wrapped base class is linked in for
	// member lookup.
	LuaScriptMgr.RegisterLib(L, "BulletConf", typeof(BulletConf), regs, fields, typeof(System.Object));}

	/// <summary>
	/// The attribute marks each static callback as callable from native Lua code. Ahead-of-time
	/// compiled Mono builds need this to produce a native entry point; removing it breaks calls on
	/// those platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBulletConf(IntPtr L)
	{
		// Reads the number of arguments on the Lua stack. This count alone selects the constructor
		// overload.
		int count = LuaDLL.lua_gettop_32(L);

		// A single argument takes the copy path: a new BulletConf is built from an existing one.
		if (count == 1)
		{
			// GetNetObject is given the expected type so it can fetch the userdata at slot 1 as a
			// BulletConf.
			BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
			// The result is a separate object, so later field writes on it from Lua leave arg0
			// unchanged.
			BulletConf obj = new BulletConf(arg0);
			// Pushes the new object as the single return value, which matches the return of 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 14)
		{
			// The fourteen-argument form maps stack slots 1 to 14 onto the constructor parameters
			// in order. Reordering these reads, or the constructor's parameters, silently swaps
			// values rather than failing.
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			string arg2 = LuaScriptMgr.GetString(L, 3);
			string arg3 = LuaScriptMgr.GetString(L, 4);
			// Lua numbers arrive as doubles, and the C# cast truncates toward zero. For example,
			// 3.7 becomes 3 and -3.7 becomes -3.
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			// Only slot 7 is narrowed to float; every other numeric slot is truncated to int.
			float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
			int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
			int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
			int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
			int arg10 = (int)LuaScriptMgr.GetNumber(L, 11);
			int arg11 = (int)LuaScriptMgr.GetNumber(L, 12);
			int arg12 = (int)LuaScriptMgr.GetNumber(L, 13);
			// Slot 14 is the only boolean parameter.
			bool arg13 = LuaScriptMgr.GetBoolean(L, 14);
			BulletConf obj = new BulletConf(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other argument count, such as 0, 2 or 13, raises a Lua error naming
			// BulletConf.New, and no object is created.
			LuaDLL.luaL_error(L, "invalid arguments to method: BulletConf.New");
			return 0;
		}
	}

	/// <summary>
	/// Caching the Type once means GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(BulletConf);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type for BulletConf so scripts can pass it where C# APIs expect a
		// Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPos(IntPtr L)
	{
		// Each getter expects the wrapped object at slot 1. If that value is non-null but is not a
		// BulletConf, the cast throws InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		// A null result is sorted by its Lua type so the error text says what went wrong. A table
		// at slot 1 means the member name is unknown; anything else is reported as indexing a nil
		// value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPos on a nil value");
			}
		}

		// The Push overload is chosen from the field's compile-time type, here a Vector3, so
		// changing the field's type changes what Lua receives.
		LuaScriptMgr.Push(L, obj.startPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		// Like startPos, this pushes a Vector3 value.
		LuaScriptMgr.Push(L, obj.targetPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hitEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfx on a nil value");
			}
		}

		// Pushes a string field; the setter fills it from GetString.
		LuaScriptMgr.Push(L, obj.hitEfx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bulletEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
			}
		}

		// Pushes a string field, the same as hitEfx.
		LuaScriptMgr.Push(L, obj.bulletEfx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atkerInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerInstID on a nil value");
			}
		}

		// Pushes an int field; Lua receives it as a number.
		LuaScriptMgr.Push(L, obj.atkerInstID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetInstID on a nil value");
			}
		}

		// Pushes an int field, read the same way as atkerInstID.
		LuaScriptMgr.Push(L, obj.targetInstID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flySpd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flySpd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flySpd on a nil value");
			}
		}

		// Pushes a float field; Lua widens it to a double, so a stored 0.1f reads back as roughly
		// 0.100000001.
		LuaScriptMgr.Push(L, obj.flySpd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bulletEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEffectLevel on a nil value");
			}
		}

		// Pushes an int field.
		LuaScriptMgr.Push(L, obj.bulletEffectLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hitEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEffectLevel on a nil value");
			}
		}

		// Pushes an int field.
		LuaScriptMgr.Push(L, obj.hitEffectLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hitEfxFollowAnchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfxFollowAnchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfxFollowAnchor on a nil value");
			}
		}

		// Pushes a bool field; the setter fills it from GetBoolean.
		LuaScriptMgr.Push(L, obj.hitEfxFollowAnchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uniqID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uniqID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uniqID on a nil value");
			}
		}

		// Pushes an int field.
		LuaScriptMgr.Push(L, obj.uniqID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillInstID on a nil value");
			}
		}

		// Pushes an int field.
		LuaScriptMgr.Push(L, obj.skillInstID);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}

		// Pushes an int field.
		LuaScriptMgr.Push(L, obj.skillID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mBulletType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBulletType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBulletType on a nil value");
			}
		}

		// Pushes an int field, even though the member name carries an m prefix.
		LuaScriptMgr.Push(L, obj.mBulletType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mSkillStageMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSkillStageMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSkillStageMethod on a nil value");
			}
		}

		// Pushes an int field, the last entry in the Register table.
		LuaScriptMgr.Push(L, obj.mSkillStageMethod);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startPos(IntPtr L)
	{
		// Setters use the same object lookup and null reporting as the getters, so a bad target
		// fails before any value is read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startPos on a nil value");
			}
		}

		// The new value is read from slot 3 and slot 2 is never read, so this setter depends on
		// the caller leaving the value at index 3.
		obj.startPos = LuaScriptMgr.GetVector3(L, 3);
		// Returns 0 because a setter pushes nothing back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetPos on a nil value");
			}
		}

		// Same slot-3 read as startPos; the whole Vector3 is replaced, not one component.
		obj.targetPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hitEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfx on a nil value");
			}
		}

		// Replaces the string reference with whatever GetString returns for slot 3.
		obj.hitEfx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bulletEfx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEfx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEfx on a nil value");
			}
		}

		// Same string read as hitEfx.
		obj.bulletEfx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atkerInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atkerInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atkerInstID on a nil value");
			}
		}

		// Truncates the Lua number toward zero, so 12.9 stores 12.
		obj.atkerInstID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetInstID on a nil value");
			}
		}

		// Same truncating int conversion as atkerInstID.
		obj.targetInstID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flySpd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flySpd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flySpd on a nil value");
			}
		}

		// Narrows the double to float, so precision beyond about seven significant digits is lost.
		obj.flySpd = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bulletEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletEffectLevel on a nil value");
			}
		}

		// Truncates to int, so a level of 2.5 stores 2.
		obj.bulletEffectLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hitEffectLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEffectLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEffectLevel on a nil value");
			}
		}

		// Truncates to int, the same as bulletEffectLevel.
		obj.hitEffectLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hitEfxFollowAnchor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hitEfxFollowAnchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hitEfxFollowAnchor on a nil value");
			}
		}

		// Reads slot 3 through GetBoolean; its handling of non-boolean Lua values decides what
		// gets stored.
		obj.hitEfxFollowAnchor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uniqID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uniqID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uniqID on a nil value");
			}
		}

		// Truncates to int; large doubles outside the int range do not map to a meaningful value
		// after the cast.
		obj.uniqID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillInstID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillInstID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillInstID on a nil value");
			}
		}

		// Same truncating int conversion as the other ID fields.
		obj.skillInstID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}

		// Same truncating int conversion as skillInstID.
		obj.skillID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mBulletType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBulletType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBulletType on a nil value");
			}
		}

		// Stores a plain int; no check limits it to any set of bullet kinds.
		obj.mBulletType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mSkillStageMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletConf obj = (BulletConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mSkillStageMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mSkillStageMethod on a nil value");
			}
		}

		// Stores a plain int with the same truncation as the other int setters.
		obj.mSkillStageMethod = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
