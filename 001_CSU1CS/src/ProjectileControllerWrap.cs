/*
 * Exposes ProjectileController to Lua. Register lists Launch, New, GetClassType and __eq, plus two
 * read-only constant fields, and calls RegisterLib with WELLANOMonoBehaviour as the base type.
 * Launch hands a ProjectileInfo from Lua straight to the component, which then starts its flight.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ProjectileController: its methods and a getter and setter per field.
/// </summary>
public class ProjectileControllerWrap
{
	private static Type classType = typeof(ProjectileController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Launch", Launch),
			new LuaMethod("New", _CreateProjectileController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Neither field has a setter, because both mirror consts: MinFlyTime is 0.1 and
		// ExplosionLifeTime is 3.0.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MinFlyTime", get_MinFlyTime, null),
			new LuaField("ExplosionLifeTime", get_ExplosionLifeTime, null),
		};

		LuaScriptMgr.RegisterLib(L, "ProjectileController", typeof(ProjectileController), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateProjectileController(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ProjectileController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// A constant needs no object, so this getter does not read slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MinFlyTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ProjectileController.MinFlyTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ExplosionLifeTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ProjectileController.ExplosionLifeTime);
		return 1;
	}

	/// <summary>
	/// Expects exactly self and a ProjectileInfo. The info is read as a plain .NET object and
	/// passed to Launch, which computes the arc from the component's current position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Launch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ProjectileController obj = (ProjectileController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ProjectileController");
		ProjectileInfo arg0 = (ProjectileInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(ProjectileInfo));
		obj.Launch(arg0);
		return 0;
	}

	/// <summary>
	/// Uses the same Unity-object equality as the other component bindings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
