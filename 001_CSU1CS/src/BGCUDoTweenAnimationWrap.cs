/*
 * Exposes the BGCUDoTweenAnimation type to Lua scripts as a library of C# callbacks that the Lua
 * runtime invokes with a raw state pointer. Register builds the name-to-function table and the
 * property accessor table and hands both to LuaScriptMgr.RegisterLib in one call, which must run
 * before any script touches the type. Each method wrapper checks the argument count, reads self
 * from stack slot 1 and the remaining arguments from the following slots, forwards them to the
 * same-named instance method, and returns how many values it pushed back. Property accessors read
 * or write five public members. Whenever a TweenCallback is expected, a Lua function is wrapped in
 * a C# delegate that passes it to LuaDelegateColletor.
 */
using System;
using LuaInterface;

public class BGCUDoTweenAnimationWrap
{
	/// <summary>
	/// Builds the method and field tables and registers them under the Lua name
	/// "BGCUDoTweenAnimation"; the C# type object is passed too, so the Lua library and the C#
	/// class stay linked through registration.
	/// </summary>
	public static void Register(IntPtr L)
	{
        // Maps each Lua-visible name to its static wrapper. "New" deliberately points at a
        // function that only raises an error, and "__eq" installs Lua_Eq as the equality
        // metamethod so == in Lua compares the underlying objects.
        LuaMethod[] regs = new LuaMethod[]
		{			
			new LuaMethod("ResetOnComplete", ResetOnComplete),
			new LuaMethod("ResetOnUpdate", ResetOnUpdate),
			new LuaMethod("ResetCallbackFun", ResetCallbackFun),
			new LuaMethod("CreateMoveAnimation", CreateMoveAnimation),
			new LuaMethod("CreateLocalMoveAnimation", CreateLocalMoveAnimation),
			new LuaMethod("CreateLocalMoveComplete", CreateLocalMoveComplete),
			new LuaMethod("CreateLocalMoveAnimationLoop", CreateLocalMoveAnimationLoop),
			new LuaMethod("CreateTrangetLocalMoveAnimation", CreateTrangetLocalMoveAnimation),
			new LuaMethod("CreateScaleAnimation", CreateScaleAnimation),
			new LuaMethod("CreateFadeInFadeOutAnimation", CreateFadeInFadeOutAnimation),
			new LuaMethod("CreateFadeOutFadeInAnimation", CreateFadeOutFadeInAnimation),
			new LuaMethod("CreateRotateAnimation", CreateRotateAnimation),
			new LuaMethod("CreateRoundProgressAnimation", CreateRoundProgressAnimation),
			new LuaMethod("CreateHpProgressAnimation", CreateHpProgressAnimation),
			new LuaMethod("CreateNumberJumpAnimation", CreateNumberJumpAnimation),
			new LuaMethod("CreateFadeOutAnimation", CreateFadeOutAnimation),
			new LuaMethod("CreateFadeInAnimation", CreateFadeInAnimation),
			new LuaMethod("CreateFadeUIAnimation", CreateFadeUIAnimation),
			new LuaMethod("CreateMoveAndScaleAnimation", CreateMoveAndScaleAnimation),
			new LuaMethod("CreateListDeleteItemAnimation", CreateListDeleteItemAnimation),
			new LuaMethod("CreateScaleToAnimation", CreateScaleToAnimation),
			new LuaMethod("CreatePreferredWidthToAnimation", CreatePreferredWidthToAnimation),
			new LuaMethod("CreatePreferredHeightToAnimation", CreatePreferredHeightToAnimation),
			new LuaMethod("CreateStarUpTipsAnimation", CreateStarUpTipsAnimation),
			new LuaMethod("PauseAnimation", PauseAnimation),
			new LuaMethod("PlayAnimation", PlayAnimation),
			new LuaMethod("KillAnimation", KillAnimation),
			new LuaMethod("New", _CreateBGCUDoTweenAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a member name with a getter and a setter, so reading obj.target in Lua
		// calls get_target and assigning to it calls set_target.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("target", get_target, set_target),
			new LuaField("ease", get_ease, set_ease),
			new LuaField("onComplete", get_onComplete, set_onComplete),
			new LuaField("onUpdate", get_onUpdate, set_onUpdate),
			new LuaField("callbackFun", get_callbackFun, set_callbackFun),
		};

		// Passing WELLANOMonoBehaviour as the base type lets lookups that miss here fall through to
		// the base class's registered members.
		LuaScriptMgr.RegisterLib(L, "BGCUDoTweenAnimation", typeof(BGCUDoTweenAnimation), regs, fields, typeof(WELLANOMonoBehaviour));
	}

	/// <summary>
	/// Lua cannot construct this type; calling New raises a Lua error, so scripts can only work
	/// with instances already created on the C# side. The return 0 is there only to satisfy the
	/// signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGCUDoTweenAnimation(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUDoTweenAnimation class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType field so Lua code can get the System.Type, for example to pass
	/// to C# APIs that take a type argument. It returns 1 because exactly one value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for target. Slot 1 holds the object being indexed, and the cast requires GetLuaObject
	/// to return either null or a BGCUDoTweenAnimation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		// A null object produces a Lua error instead of a C# exception. Lua's luaL_error raises
		// the error and does not return normally, so the dereference below is reached only with a
		// non-null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// The two messages separate a Lua table without this member from a nil or other
			// non-table value, so the script author sees which of the two mistakes was made.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// Pushes the current value and returns 1, the number of results handed back to Lua.
		LuaScriptMgr.Push(L, obj.target);
		return 1;
	}

	/// <summary>
	/// Same null handling as get_target, but it pushes the Ease value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ease(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ease);
		return 1;
	}

	/// <summary>
	/// Pushes whatever delegate is stored. If the value was set from Lua through set_onComplete,
	/// this is the wrapper lambda made there and not the original Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onComplete);
		return 1;
	}

	/// <summary>
	/// Same pattern for onUpdate. A delegate assigned from Lua also comes back as its C# wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUpdate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onUpdate);
		return 1;
	}

	/// <summary>
	/// Same pattern for callbackFun, with the same caveat about wrapped Lua functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callbackFun(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name callbackFun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index callbackFun on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.callbackFun);
		return 1;
	}

	/// <summary>
	/// Setter for target. The new value is read from slot 3, which follows the __newindex layout of
	/// object, key, value; the key in slot 2 is not read here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}

		// GetUnityObject is asked for a Transform, and the result is cast to Transform before it
		// is stored.
		obj.target = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for ease, with the same null handling and slot layout as set_target.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ease(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ease on a nil value");
			}
		}

		// This is an unboxing cast, so the object GetNetObject returns must be a boxed
		// DG.Tweening.Ease for the assignment to succeed.
		obj.ease = (DG.Tweening.Ease)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Ease));
		return 0;
	}

	/// <summary>
	/// Setter for onComplete. It accepts either a C# TweenCallback object already held by Lua or a
	/// plain Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		// The type of slot 3 decides how the value is converted. Only a real Lua function takes
		// the wrapping path.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// Any non-function value, such as a delegate object passed back from C#, is fetched as
			// a .NET object and cast straight to TweenCallback.
			obj.onComplete = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			// The LuaFunction reference is captured by the lambda below, so it stays reachable as
			// long as the delegate is stored on obj.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);			
			// The delegate does not call func directly. Each time it fires, it hands func to
			// LuaDelegateColletor.AddLuaFunc, which determines when the Lua side actually runs.
			obj.onComplete = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for onUpdate. The conversion rules match set_onComplete: a Lua function is wrapped,
	/// and anything else is cast to TweenCallback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUpdate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdate on a nil value");
			}
		}

		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			obj.onUpdate = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);			
			obj.onUpdate = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for callbackFun. It follows the same slot-3 type check and wrapping as the other two
	/// callback setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callbackFun(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name callbackFun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index callbackFun on a nil value");
			}
		}

		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			obj.callbackFun = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);			
			obj.callbackFun = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		return 0;
	}

	/// <summary>
	/// Every method wrapper counts self as an argument, so CheckArgsCount(L, 1) means only the
	/// object itself. The call is Lua obj:ResetOnComplete().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetOnComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf takes the type name as a string, which it can use when reporting a
		// wrong or missing self in slot 1.
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.ResetOnComplete();
        return 0;
	}

	/// <summary>
	/// Same shape as ResetOnComplete: it checks for self only and forwards with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetOnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.ResetOnUpdate();
        return 0;
	}

	/// <summary>
	/// Same shape again, forwarding to ResetCallbackFun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCallbackFun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.ResetCallbackFun();
        return 0;
	}

	/// <summary>
	/// Expects 3 stack values: self, a Vector3, and a number. For example,
	/// obj:CreateMoveAnimation(v, 0.5) reads v from slot 2 and 0.5 from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMoveAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        // Lua numbers come back as double and are narrowed to float here, so values are rounded to
        // single precision before they reach the animation.
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateMoveAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Same argument layout as CreateMoveAnimation: Vector3 in slot 2 and float in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateLocalMoveAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateLocalMoveAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Expects 4 values: self, Vector3, float, and a callback in slot 4. The callback goes through
	/// the same function-or-delegate check as the property setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateLocalMoveComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        DG.Tweening.TweenCallback arg2 = null;
		LuaTypes funcType4 = LuaDLL.lua_type_32(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 4, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			// Method wrappers fetch the function with GetLuaFunction, while the property setters
			// use ToLuaFunction. Both results are wrapped the same way before being passed on.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

        obj.CreateLocalMoveComplete(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Same three-slot layout as the other local-move wrapper, with no callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateLocalMoveAnimationLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateLocalMoveAnimationLoop(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Expects 5 values in this order: self, a Transform, a Vector3, a float, and a callback in
	/// slot 5. Shifting any argument in Lua changes which getter reads it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTrangetLocalMoveAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        DG.Tweening.TweenCallback arg3 = null;
		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 5);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 5, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

        obj.CreateTrangetLocalMoveAnimation(arg0,arg1,arg2,arg3);
        return 0;
	}

	/// <summary>
	/// Expects self followed by two Vector3 values and one float, passed in that order to
	/// CreateScaleAnimation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateScaleAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateScaleAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Takes two floats from slots 2 and 3. Each is narrowed from double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFadeInFadeOutAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateFadeInFadeOutAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Same two-float layout as CreateFadeInFadeOutAnimation, forwarded to the reverse-order
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFadeOutFadeInAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateFadeOutFadeInAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Slot 2 must hold a Quaternion, slot 3 a Vector3, and slot 4 a number. The first argument is
	/// read with GetQuaternion, not GetVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRotateAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Quaternion arg0 = LuaScriptMgr.GetQuaternion(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateRotateAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Reads three floats from slots 2 to 4 and passes them in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateRoundProgressAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateRoundProgressAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Three floats followed by a Transform in slot 5, so the total count checked is 5 including
	/// self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateHpProgressAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 5, typeof(UnityEngine.Transform));
        obj.CreateHpProgressAnimation(arg0,arg1,arg2,arg3);
        return 0;
	}

	/// <summary>
	/// Slots 2 and 3 are read as Lua strings and slot 4 as a number. The strings are passed through
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNumberJumpAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateNumberJumpAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Only one argument after self, so the expected count is 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFadeOutAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.CreateFadeOutAnimation(arg0);
        return 0;
	}

	/// <summary>
	/// Unlike CreateFadeOutAnimation, this one takes two floats, so the count is 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFadeInAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreateFadeInAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Four floats in slots 2 to 5, forwarded in order. Together with self that makes the count of
	/// 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFadeUIAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        System.Single arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
        obj.CreateFadeUIAnimation(arg0,arg1,arg2,arg3);
        return 0;
	}

	/// <summary>
	/// Two Vector3 values and a float, the same layout as CreateScaleAnimation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMoveAndScaleAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateMoveAndScaleAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Reads a single float after self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateListDeleteItemAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.CreateListDeleteItemAnimation(arg0);
        return 0;
	}

	/// <summary>
	/// Same Vector3, Vector3, float layout as the other scale wrappers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateScaleToAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        obj.CreateScaleToAnimation(arg0,arg1,arg2);
        return 0;
	}

	/// <summary>
	/// Two floats in slots 2 and 3 are forwarded to the width animation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePreferredWidthToAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreatePreferredWidthToAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Mirrors the width wrapper but calls the height method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePreferredHeightToAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.CreatePreferredHeightToAnimation(arg0,arg1);
        return 0;
	}

	/// <summary>
	/// Has the longest signature: self, two Vector3 values, three floats, and a callback in slot 7,
	/// for 7 values in total. The callback gets the same function-or-delegate handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateStarUpTipsAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        System.Single arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
        System.Single arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
        DG.Tweening.TweenCallback arg5 = null;
		LuaTypes funcType7 = LuaDLL.lua_type_32(L, 7);

		if (funcType7 != LuaTypes.LUA_TFUNCTION)
		{
			arg5 = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 7, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
			arg5 = () =>
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

        obj.CreateStarUpTipsAnimation(arg0,arg1,arg2,arg3,arg4,arg5);
        return 0;
	}

	/// <summary>
	/// The playback control wrappers take only self and forward the call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.PauseAnimation();
        return 0;
	}

	/// <summary>
	/// Same self-only shape as PauseAnimation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.PlayAnimation();
        return 0;
	}

	/// <summary>
	/// Same self-only shape, forwarding to KillAnimation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KillAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDoTweenAnimation obj = (BGCUDoTweenAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUDoTweenAnimation");            
        obj.KillAnimation();
        return 0;
	}

	/// <summary>
	/// Backs the __eq metamethod. It compares two stack values as UnityEngine.Object and pushes the
	/// boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any value that is not a UnityEngine.Object, so two such
		// values both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
		// equal to null. The comparison is not a plain reference check.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType pushes to Lua. It is the same type passed to RegisterLib.
	/// </summary>
	static Type classType = typeof(BGCUDoTweenAnimation);
}
