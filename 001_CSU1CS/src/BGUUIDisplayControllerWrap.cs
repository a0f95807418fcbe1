/*
 * Exposes BGUUIDisplayController to Lua scripts. Register builds one table mapping Lua names to
 * static callbacks and another holding getter/setter pairs for two fields, then hands both to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments off the Lua stack by position: the
 * controller instance sits at slot 1 and the remaining arguments start at slot 2. It converts Lua
 * numbers by casting them to int or float, calls the matching controller member, and returns how
 * many values it pushed back. The static members RefreshHealthBarCamera and
 * healthBarUseStandaloneCamera take no instance.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class BGUUIDisplayControllerWrap
{
	#region Init
	/// <summary>
	/// Called once with the Lua state to publish the class under the global name
	/// BGUUIDisplayController; scripts cannot reach any of the callbacks below until this has run.
	/// </summary>
	static public void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with the static callback that services it;
		// "New" maps to the constructor wrapper rather than to a method of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetCompCache", SetCompCache),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("OnStart", OnStart),
			new LuaMethod("RefreshHealthBarCamera", RefreshHealthBarCamera),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("OnDead", OnDead),
			new LuaMethod("OnCreateHealthBarGGG", OnCreateHealthBarGGG),
			new LuaMethod("SetHpBarLayer", SetHpBarLayer),
			new LuaMethod("CreateHealthBar", CreateHealthBar),
			new LuaMethod("OnAppearHealthBar", OnAppearHealthBar),
			new LuaMethod("NotifyShowHealthBar", NotifyShowHealthBar),
			new LuaMethod("OnAttackHealthBar", OnAttackHealthBar),
			new LuaMethod("OnBecameOldSoldier", OnBecameOldSoldier),
			new LuaMethod("OnIsOldSoldier", OnIsOldSoldier),
			new LuaMethod("OnAddUnitHealthBar", OnAddUnitHealthBar),
			new LuaMethod("OnAddHealthBGSprite", OnAddHealthBGSprite),
			new LuaMethod("OnAddHealthShieldSprite", OnAddHealthShieldSprite),
			new LuaMethod("OnCreateFlyFont", OnCreateFlyFont),
			new LuaMethod("OnAddFontSprite", OnAddFontSprite),
			new LuaMethod("OnCreateNpcInfo", OnCreateNpcInfo),
			new LuaMethod("OnUpdateNpcInfo", OnUpdateNpcInfo),
			new LuaMethod("OnTeamIdxChange", OnTeamIdxChange),
			new LuaMethod("IsFogVisible", IsFogVisible),
			new LuaMethod("New", _CreateBGUUIDisplayController),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Field accessors: Lua reads of a name go to the getter, and assignments to it go to the
		// setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mIsFogVisible", get_mIsFogVisible, set_mIsFogVisible),
			new LuaField("healthBarUseStandaloneCamera", get_healthBarUseStandaloneCamera, set_healthBarUseStandaloneCamera),
		};

		// Registers the class, its methods and its fields, naming BGCUCompElement as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "BGUUIDisplayController", typeof(BGUUIDisplayController), regs, fields, typeof(BGCUCompElement));
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code can invoke, which
	/// is needed where code is compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGUUIDisplayController(IntPtr L)
	{
		// The stack top equals the number of arguments the Lua caller passed.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the one-argument form is accepted, as in BGUUIDisplayController.New(cache). A call
		// with no argument or with two arguments falls through to the error branch.
		if (count == 1)
		{
			BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
			BGUUIDisplayController obj = new BGUUIDisplayController(arg0);
			LuaScriptMgr.PushObject(L, obj);
			// One result was pushed, which is the new controller.
			return 1;
		}
		else
		{
			// Raises a Lua error naming the method, so a script sees which call had the wrong
			// arity.
			LuaDLL.luaL_error(L, "invalid arguments to method: BGUUIDisplayController.New");
		}

		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on each call.
	/// </summary>
	static Type classType = typeof(BGUUIDisplayController);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	#endregion

	#region Register

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsFogVisible(IntPtr L)
	{
		// For a field read, slot 1 holds the object being indexed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)o;

		// A null here means slot 1 did not resolve to a controller. The message then depends on
		// what was there: a plain Lua table gets "unknown member", and anything else is reported
		// as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsFogVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsFogVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mIsFogVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_healthBarUseStandaloneCamera(IntPtr L)
	{
		// Static field, so the stack is not read and no instance is needed.
		LuaScriptMgr.Push(L, BGUUIDisplayController.healthBarUseStandaloneCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIsFogVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsFogVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsFogVisible on a nil value");
			}
		}

		// Assignment arrives as (object, key, value), so the new value is at slot 3, not slot 2.
		obj.mIsFogVisible = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_healthBarUseStandaloneCamera(IntPtr L)
	{
		// Same slot-3 value layout as the instance setter; slot 1 is ignored because the field is
		// static.
		BGUUIDisplayController.healthBarUseStandaloneCamera = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCompCache(IntPtr L)
	{
		// The count includes the instance, so 2 means the controller plus one cache argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Resolves slot 1 to the controller instance and passes the class name along with it, so
		// scripts must call with colon syntax (obj:SetCompCache(c)).
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 2, typeof(BGCUCompCache));
		obj.SetCompCache(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		// Lifecycle forwarders such as this one take only the instance, so any extra Lua argument
		// fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshHealthBarCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// RefreshHealthBarCamera is static, so slot 1 holds the boolean itself and scripts call it
		// with dot syntax.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		BGUUIDisplayController.RefreshHealthBarCamera(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnDead();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateHealthBarGGG(IntPtr L)
	{
		// Seven stack values are the instance plus six arguments, mapped to the C# parameters in
		// order.
		LuaScriptMgr.CheckArgsCount(L, 7);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// Casting the Lua number truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 7);
		obj.OnCreateHealthBarGGG(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHpBarLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetHpBarLayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateHealthBar(IntPtr L)
	{
		// Fourteen stack values are the instance plus thirteen positional arguments. Reordering or
		// retyping a parameter in the C# signature must be mirrored in these slot reads, or values
		// land in the wrong parameter without any error.
		LuaScriptMgr.CheckArgsCount(L, 14);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 10);
		float arg9 = (float)LuaScriptMgr.GetNumber(L, 11);
		bool arg10 = LuaScriptMgr.GetBoolean(L, 12);
		float arg11 = (float)LuaScriptMgr.GetNumber(L, 13);
		bool arg12 = LuaScriptMgr.GetBoolean(L, 14);
		obj.CreateHealthBar(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAppearHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.OnAppearHealthBar(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyShowHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		// The integer argument is truncated from the Lua number before being passed on.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.NotifyShowHealthBar(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAttackHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		// Two floats and a boolean follow the instance, matching a count of 4.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.OnAttackHealthBar(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBecameOldSoldier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnBecameOldSoldier();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnIsOldSoldier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		obj.OnIsOldSoldier();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAddUnitHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The second argument is read as a Lua string and passed on as a C# string.
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAddUnitHealthBar(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAddHealthBGSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAddHealthBGSprite(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAddHealthShieldSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAddHealthShieldSprite(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateFlyFont(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		// Three integer arguments are all truncated from Lua numbers.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.OnCreateFlyFont(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAddFontSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The sprite at slot 3 must be a Unity object of type Sprite.
		UnityEngine.Sprite arg1 = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		obj.OnAddFontSprite(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateNpcInfo(IntPtr L)
	{
		// Nine stack values are the instance plus eight mixed boolean, float and int arguments,
		// read strictly by position.
		LuaScriptMgr.CheckArgsCount(L, 9);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		bool arg6 = LuaScriptMgr.GetBoolean(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		obj.OnCreateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateNpcInfo(IntPtr L)
	{
		// OnUpdateNpcInfo is overloaded, so the overload is chosen by argument count instead of
		// CheckArgsCount.
		int count = LuaDLL.lua_gettop_32(L);

		// Eight values means obj:OnUpdateNpcInfo(a, b, c, d, e, f, g): the instance plus four
		// floats, two ints and a float, which selects the seven-parameter overload.
		if (count == 8)
		{
			BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
			float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
			obj.OnUpdateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else if (count == 14)
		{
			BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
			float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
			float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
			float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
			float arg8 = (float)LuaScriptMgr.GetNumber(L, 10);
			float arg9 = (float)LuaScriptMgr.GetNumber(L, 11);
			float arg10 = (float)LuaScriptMgr.GetNumber(L, 12);
			float arg11 = (float)LuaScriptMgr.GetNumber(L, 13);
			// Reads the Lua table at slot 14 into an int array for the last parameter.
			System.Int32[] arg12 = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 14);
			obj.OnUpdateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12);
			return 0;
		}
		else
		{
			// Any other count, such as 10, matches no overload and raises an error.
			LuaDLL.luaL_error(L, "invalid arguments to method: BGUUIDisplayController.OnUpdateNpcInfo");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTeamIdxChange(IntPtr L)
	{
		// The team index is truncated from the Lua number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnTeamIdxChange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFogVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGUUIDisplayController obj = (BGUUIDisplayController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGUUIDisplayController");
		// The only instance wrapper that returns a value: the boolean is pushed and the count 1
		// tells Lua there is one result.
		bool o = obj.IsFogVisible();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	#endregion
}
