/*
 * Exposes the CSPoint2D type to Lua scripts as a library named "CSPoint2D", with its x and y
 * fields, its methods and the Lua arithmetic and equality metamethods. Register must run first: it
 * hands every callback below to LuaScriptMgr.RegisterLib, and Lua then calls them with their
 * arguments on the stack of L. Each callback reads its arguments by stack index, calls the
 * matching CSPoint2D member, pushes any result and returns the count of values pushed. Results
 * that are points go back through PushValue; plain numbers and booleans go through Push.
 */
using System;
using LuaInterface;

public class CSPoint2DWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua sees with its callback. Names starting with "__" are
		// metamethods, so Lua code such as a + b or a == b on two points ends up in Lua_Add or
		// Lua_Eq.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("Distance", Distance),
			new LuaMethod("DistanceSqr", DistanceSqr),
			new LuaMethod("Rotate", Rotate),
			new LuaMethod("MidPoint", MidPoint),
			new LuaMethod("IsEqual", IsEqual),
			new LuaMethod("Normalize", Normalize),
			new LuaMethod("Length", Length),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("AngleBetween", AngleBetween),
			new LuaMethod("IsZero", IsZero),
			new LuaMethod("New", _CreateCSPoint2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__add", Lua_Add),
			new LuaMethod("__sub", Lua_Sub),
			new LuaMethod("__mul", Lua_Mul),
			new LuaMethod("__div", Lua_Div),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Reading or assigning p.x or p.y in Lua goes through these getter and setter pairs rather
		// than through a method call.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("x", get_x, set_x),
			new LuaField("y", get_y, set_y),
		};

		// The last argument is null, so no base type is registered for CSPoint2D.
		LuaScriptMgr.RegisterLib(L, "CSPoint2D", typeof(CSPoint2D), reg, fields, null);
	}

	public CSPoint2DWrap()
	{
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateCSPoint2D(IntPtr L)
	{
		// The overload is chosen only by how many arguments were passed, not by their types.
		int count = LuaDLL.lua_gettop_32(L);

		// CSPoint2D.New(3, 4) lands here and passes 3 and 4 in that order to the two-argument
		// constructor.
		if (count == 2)
		{
			double arg0 = LuaScriptMgr.GetNumber(L, 1);
			double arg1 = LuaScriptMgr.GetNumber(L, 2);
			CSPoint2D obj = new CSPoint2D(arg0, arg1);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 0)
		{
			CSPoint2D obj = new CSPoint2D();
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else
		{
			// Any count other than 0 or 2, for example New(1), raises a Lua error instead of
			// building a point.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSPoint2D.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// When slot 1 holds no wrapped object, the error text depends on its Lua type: a table
		// gets "unknown member name", while nil or any other type gets "attempt to index ... on a
		// nil value".
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		CSPoint2D obj = (CSPoint2D)o;
		LuaScriptMgr.Push(L, obj.x);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		CSPoint2D obj = (CSPoint2D)o;
		LuaScriptMgr.Push(L, obj.y);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		CSPoint2D obj = (CSPoint2D)o;
		// The assigned value is read from stack slot 3, and slot 2 is never read here.
		obj.x = (double)LuaScriptMgr.GetNumber(L, 3);
        // Writing obj back into the Lua value at slot 1 is the step that stores the new x there;
        // the assignment alone only changes the local obj.
        LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		CSPoint2D obj = (CSPoint2D)o;
		obj.y = (double)LuaScriptMgr.GetNumber(L, 3);
        // Same write-back as in set_x, this time keeping the new y.
        LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Distance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Instance methods take the receiver from slot 1 through GetNetObjectSelf, so Lua calls
		// them as p:Distance(q). Exactly two stack values are required, counting the receiver.
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double o = obj.Distance(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DistanceSqr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double o = obj.DistanceSqr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Rotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Rotate, MidPoint, IsEqual and AngleBetween are static on CSPoint2D, so both operands
		// come from GetNetObject and Lua calls them with a dot, as in CSPoint2D.Rotate(p, angle).
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D o = CSPoint2D.Rotate(arg0,arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int MidPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		CSPoint2D o = CSPoint2D.MidPoint(arg0,arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsEqual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		bool o = CSPoint2D.IsEqual(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Normalize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		// Normalize changes obj in place. The write-back on the next line stores the result in the
		// Lua value, and nothing is returned to Lua.
		obj.Normalize();
        LuaScriptMgr.SetValueObject(L, 1, obj);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Length(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		double o = obj.Length();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		// Both operands must be points. The sum comes from the C# + operator on CSPoint2D.
		var o = arg0 + arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Sub(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		var o = arg0 - arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Mul(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		// Only the point-first order matches these reads: slot 1 is read as a point and slot 2 as
		// a number, as in p * 2.
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		var o = arg0 * arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Div(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		// Divides by the number in slot 2 using the C# / operator on CSPoint2D.
		var o = arg0 / arg1;
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the other operators, this reads both sides with GetVarObject and then compares
		// them with the C# == operator of CSPoint2D.
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetVarObject(L, 2);
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// The point-to-point check comes first, so a second point is passed to Equals as
		// CSPoint2D. Any other value falls through to the overload that takes object.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CSPoint2D), typeof(CSPoint2D)))
		{
			CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
			CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CSPoint2D), typeof(object)))
		{
			CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetVarObject(L, 1);
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any call with a stack count other than 2 fails with a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSPoint2D.Equals");
			return 0;
		}		
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AngleBetween(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double o = CSPoint2D.AngleBetween(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsZero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D obj = (CSPoint2D)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSPoint2D");
		bool o = obj.IsZero();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType, which pushes this Type to Lua.
	/// </summary>
	private static Type classType = typeof(CSPoint2D);
}
