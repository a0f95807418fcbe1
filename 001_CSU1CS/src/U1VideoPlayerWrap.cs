/*
 * Exposes the static U1VideoPlayer calls to Lua. Each callback checks the argument count, reads
 * its arguments starting at index 1 because no self is passed, and forwards them.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for U1VideoPlayer: its methods.
/// </summary>
public class U1VideoPlayerWrap
{
	private static Type classType = typeof(U1VideoPlayer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("PlayVideoOnCamera", PlayVideoOnCamera),
			new LuaMethod("OnPause", OnPause),
			new LuaMethod("OnResume", OnResume),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("New", _CreateU1VideoPlayer),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "U1VideoPlayer", typeof(U1VideoPlayer), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateU1VideoPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// New pushes a fresh U1VideoPlayer, though every method bound here is static.
		U1VideoPlayer o = new U1VideoPlayer();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayVideoOnCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Camera));
		System.Action arg2 = null;
		// The callback argument may be a Lua function or a .NET System.Action. Its Lua type
		// decides which path converts it.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The Action wraps the Lua function. When U1VideoPlayer invokes it, it hands a
			// delegate to LuaDelegateColletor.AddFuncDelegate instead of calling Lua itself. That
			// delegate calls the function with no arguments between BeginPCall and EndPCall, using
			// the same top for both.
			arg2 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				});
			};
		}

		bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
		U1VideoPlayer.PlayVideoOnCamera(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1VideoPlayer.OnPause();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnResume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1VideoPlayer.OnResume();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1VideoPlayer.OnUpdate();
		return 0;
	}
}
