/*
 * Exposes a Unity UI video-control component to Lua scripts through LuaInterface, so that scripts
 * can load, play, query and configure videos on an instance. Register hands LuaScriptMgr a table
 * of named C callbacks plus getter/setter pairs for two fields. Each callback reads its arguments
 * from fixed Lua stack slots, with slot 1 always the instance, calls the matching component
 * member, pushes any result and returns how many values it pushed. The setter for the event
 * callback turns a Lua function into a C# delegate that queues the Lua call on LuaDelegateColletor
 * instead of calling Lua at once.
 */
using System;
using LuaInterface;

public class RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap
{
	/// <summary>
	/// Must run against a Lua state before any script refers to the type by name; until then none
	/// of the callbacks below are reachable from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to one static callback. "New" is bound to a function
		// that only raises an error, so scripts cannot construct the component, and "__eq" becomes
		// the equality metamethod for instances.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnMediaPlayerEvent", OnMediaPlayerEvent),
			new LuaMethod("SetVideoLoop", SetVideoLoop),
			new LuaMethod("VideoIsReady", VideoIsReady),
			new LuaMethod("AudioIsReady", AudioIsReady),
			new LuaMethod("VideoCanPlay", VideoCanPlay),
			new LuaMethod("IsVideoPaused", IsVideoPaused),
			new LuaMethod("IsVideoFinished", IsVideoFinished),
			new LuaMethod("IsVideoPlaying", IsVideoPlaying),
			new LuaMethod("PlayVideo", PlayVideo),
			new LuaMethod("PauseVideo", PauseVideo),
			new LuaMethod("StopVideo", StopVideo),
			new LuaMethod("RewindVideo", RewindVideo),
			new LuaMethod("SetMuteAudio", SetMuteAudio),
			new LuaMethod("LoadVideoByStreamingAssets", LoadVideoByStreamingAssets),
			new LuaMethod("LoadVideoByAbsoluteOrUrl", LoadVideoByAbsoluteOrUrl),
			new LuaMethod("LoadVideoByProjectFolder", LoadVideoByProjectFolder),
			new LuaMethod("LoadVideoByDataFolder", LoadVideoByDataFolder),
			new LuaMethod("LoadVideoByPeristentDataFolder", LoadVideoByPeristentDataFolder),
			new LuaMethod("New", _CreateRenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Field entries pair a getter and a setter, letting scripts read and assign these two
		// members as plain properties.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_mediaDisplay", get__mediaDisplay, set__mediaDisplay),
			new LuaField("OnMediaPlayerCallback", get_OnMediaPlayerCallback, set_OnMediaPlayerCallback),
		};

		// The type is registered under its full dotted name with WELLANOMonoBehaviour as its base,
		// so members registered for that base type are expected to reach instances as well.
		LuaScriptMgr.RegisterLib(L, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl", typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl), methods, fields, typeof(WELLANOMonoBehaviour));
	}
	
	/// <summary>
	/// Always raises a Lua error; scripts must obtain instances from C#, for example via components
	/// already in the scene.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControl(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return here, so the following return only
		// satisfies the method signature.
		LuaDLL.luaL_error(L, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from the static field at the end of the class rather than
		// evaluating typeof again on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mediaDisplay(IntPtr L)
	{
		// Slot 1 holds the object being indexed; GetLuaObject maps it back to the C# instance, or
		// to null when there is none.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl v = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)o;
		
		if (v == null)
		{
			// Only consulted to choose the error text: a Lua table in slot 1 means the name was
			// looked up on a table with no such member, while anything else is reported as
			// indexing a nil value.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _mediaDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _mediaDisplay on a nil value");
			}
		}
		
		// Reached only with a non-null instance, because both error branches above leave the
		// method through luaL_error.
		LuaScriptMgr.Push(L, v._mediaDisplay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMediaPlayerCallback(IntPtr L)
	{
		// Same null-instance handling as the _mediaDisplay getter, differing only in the member
		// name placed in the messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl v = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)o;
		
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnMediaPlayerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnMediaPlayerCallback on a nil value");
			}
		}
		
		// Returns whatever delegate is stored, including one built by the setter below from a Lua
		// function.
		LuaScriptMgr.Push(L, v.OnMediaPlayerCallback);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mediaDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl v = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)o;
		
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _mediaDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _mediaDisplay on a nil value");
			}
		}
		
		// The new value is read from stack slot 3; slot 2 is not read by this setter.
		v._mediaDisplay = (RenderHeads.Media.AVProVideo.DisplayUGUI)LuaScriptMgr.GetUnityObject(L, 3, typeof(RenderHeads.Media.AVProVideo.DisplayUGUI));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnMediaPlayerCallback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl v = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)o;
		
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnMediaPlayerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnMediaPlayerCallback on a nil value");
			}
		}
		
		// The type of the assigned value decides between two paths: a Lua function gets wrapped in
		// a new closure, and anything else is converted as an existing .NET delegate object.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 v.OnMediaPlayerCallback = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl.MediaPlayerCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl.MediaPlayerCallback));
		}
		else
		{
			// Keeps a LuaFunction reference so the Lua function can still be called after this
			// setter has returned.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			v.OnMediaPlayerCallback = (uint param0) =>
			{
				// Invoking the delegate does not enter Lua directly; it only queues this work on
				// LuaDelegateColletor, so the Lua function runs whenever that collector executes
				// its queue. Example: the component invoking the callback with 7 queues a call
				// that later hands 7 to the Lua function.
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// BeginPCall records the stack top, the uint is pushed as the single argument
					// matching the 1 passed to PCall, and EndPCall restores the stack to the
					// recorded top.
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMediaPlayerEvent(IntPtr L)
	{
		// Expects exactly four slots: the instance followed by the player, the event type and the
		// error code.
		LuaScriptMgr.CheckArgsCount(L, 4);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		RenderHeads.Media.AVProVideo.MediaPlayer arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer)LuaScriptMgr.GetUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer));
		// Both enum arguments go through GetNetObject, so scripts must pass them as boxed .NET
		// enum values.
		RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType arg1 = (RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType)LuaScriptMgr.GetNetObject(L, 3, typeof(RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType));
		RenderHeads.Media.AVProVideo.ErrorCode arg2 = (RenderHeads.Media.AVProVideo.ErrorCode)LuaScriptMgr.GetNetObject(L, 4, typeof(RenderHeads.Media.AVProVideo.ErrorCode));
		obj.OnMediaPlayerEvent(arg0,arg1,arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVideoLoop(IntPtr L)
	{
		// Two slots: the instance and a Lua boolean for the looping flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVideoLoop(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VideoIsReady(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		
		{
			// The bool is pushed as the sole return value, which is why the method returns 1.
			bool o = obj.VideoIsReady();
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AudioIsReady(IntPtr L)
	{
		// Unlike VideoIsReady this query takes a second slot, the MediaPlayer whose audio is
		// checked.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		RenderHeads.Media.AVProVideo.MediaPlayer arg0 = (RenderHeads.Media.AVProVideo.MediaPlayer)LuaScriptMgr.GetUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer));
		
		{
			bool o = obj.AudioIsReady(arg0);
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VideoCanPlay(IntPtr L)
	{
		// Same shape as the other one-slot queries: it checks the count, resolves the instance,
		// then pushes one boolean result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		
		{
			bool o = obj.VideoCanPlay();
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoPaused(IntPtr L)
	{
		// Result is one boolean pushed onto the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		
		{
			bool o = obj.IsVideoPaused();
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoFinished(IntPtr L)
	{
		// Result is one boolean pushed onto the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		
		{
			bool o = obj.IsVideoFinished();
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoPlaying(IntPtr L)
	{
		// Result is one boolean pushed onto the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		
		{
			bool o = obj.IsVideoPlaying();
			LuaScriptMgr.Push(L, o);
		}
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayVideo(IntPtr L)
	{
		// Playback commands take only the instance and return 0 because nothing is pushed back to
		// Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		obj.PlayVideo();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseVideo(IntPtr L)
	{
		// Takes only the instance and pushes no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		obj.PauseVideo();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopVideo(IntPtr L)
	{
		// Takes only the instance and pushes no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		obj.StopVideo();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RewindVideo(IntPtr L)
	{
		// Takes only the instance and pushes no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		obj.RewindVideo();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMuteAudio(IntPtr L)
	{
		// The boolean in slot 2 is forwarded unchanged as the mute flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetMuteAudio(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByStreamingAssets(IntPtr L)
	{
		// The load bindings share one layout: instance in slot 1, a path string in slot 2 and a
		// boolean in slot 3, forwarded in that order. They differ only in which component method
		// receives the pair.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadVideoByStreamingAssets(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByAbsoluteOrUrl(IntPtr L)
	{
		// Same three-slot layout as the other load bindings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadVideoByAbsoluteOrUrl(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByProjectFolder(IntPtr L)
	{
		// Same three-slot layout as the other load bindings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadVideoByProjectFolder(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByDataFolder(IntPtr L)
	{
		// Same three-slot layout as the other load bindings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadVideoByDataFolder(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByPeristentDataFolder(IntPtr L)
	{
		// The Lua-visible name keeps the spelling of the component method it forwards to.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl obj = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.LoadVideoByPeristentDataFolder(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Used as the __eq metamethod, so Lua's == on two instances ends up here.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any non-UnityEngine.Object value into null, so two such values compare
		// equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, under which a destroyed object compares equal
		// to null; comparing a destroyed instance with a nil slot therefore yields true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type handed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl);
}
