/*
 * Exposes the BGCUCompCache component to Lua scripts through the LuaInterface binding layer.
 * Register builds a table of method callbacks and a table of property accessors and passes both to
 * LuaScriptMgr.RegisterLib, so script calls and property reads or writes on a BGCUCompCache land
 * in the static callbacks below. Each accessor takes the instance from Lua stack slot 1, raises a
 * Lua error when there is none, and then reads or writes one field. Each method wrapper checks the
 * argument count, fetches self, converts any remaining Lua numbers or vectors to C# types, and
 * forwards the call. The only shared state is the cached classType and the static
 * BGCUCompCache.updateInterval, which scripts reach without an instance; Register must run on a
 * Lua state before any script uses the "BGCUCompCache" name.
 */
using System;
using LuaInterface;
using GPUSkinning;
using UnityEngine;
using UnityEngine.UI;

public class BGCUCompCacheWrap
{
	/// <summary>
	/// The constructor is empty because every member that Lua reaches is static, so the wrapper
	/// never needs an instance of its own.
	/// </summary>
	public BGCUCompCacheWrap()
	{
	}

	/// <summary>
	/// Call this once per Lua state before scripts refer to BGCUCompCache. Lua finds each callback
	/// only through the strings in the two tables below, so renaming a C# method changes nothing
	/// for scripts unless the matching string changes too.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the exact name scripts call, spelled as written here (for example
		// SetAsFowRederer and InvisiblityRendererInit). "New" is bound to a callback that only
		// raises an error, and "__eq" is a metamethod, so the Lua == operator on two wrapped
		// objects is decided by Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Active", Active),
			new LuaMethod("InitAsBattleUnit", InitAsBattleUnit),
			new LuaMethod("InitAsBattleUnitSlow", InitAsBattleUnitSlow),
			new LuaMethod("InitAsBullet", InitAsBullet),
			new LuaMethod("InitAsBulletSlow", InitAsBulletSlow),
			new LuaMethod("InitComponents", InitComponents),
			new LuaMethod("SetAsFowRederer", SetAsFowRederer),
			new LuaMethod("SetAsFowRevealer", SetAsFowRevealer),
			new LuaMethod("InvisiblityRendererInit", InvisiblityRendererInit),
			new LuaMethod("ClearAll", ClearAll),
			new LuaMethod("Awake", Awake),
			new LuaMethod("Start", Start),
			new LuaMethod("OnEnable", OnEnable),
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("CustomOnDestroy", CustomOnDestroy),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Reset", Reset),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnLateUpdate", OnLateUpdate),
			new LuaMethod("OnThreadUpdate", OnThreadUpdate),
			new LuaMethod("OnBorn", OnBorn),
			new LuaMethod("OnDead", OnDead),
			new LuaMethod("New", _CreateBGCUCompCache),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry binds a Lua property name to a getter and a setter. Reads such as
		// obj.CTransform call the getter, and assignments such as obj.CTransform = t call the
		// setter. updateInterval is the one entry whose accessors never look at an instance,
		// because they use a static field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CTransform", get_CTransform, set_CTransform),
			new LuaField("CAnimation", get_CAnimation, set_CAnimation),
			new LuaField("CAnimator", get_CAnimator, set_CAnimator),
			new LuaField("CGSAnimator", get_CGSAnimator, set_CGSAnimator),
			new LuaField("CAnimPriorCtrl", get_CAnimPriorCtrl, set_CAnimPriorCtrl),
			new LuaField("CDataController", get_CDataController, set_CDataController),
			new LuaField("CMaterialCtrl", get_CMaterialCtrl, set_CMaterialCtrl),
			new LuaField("CEffectController", get_CEffectController, set_CEffectController),
			new LuaField("CInvisibilityEfxRenderer", get_CInvisibilityEfxRenderer, set_CInvisibilityEfxRenderer),
			new LuaField("CInvisibilityOpaqueRenderer", get_CInvisibilityOpaqueRenderer, set_CInvisibilityOpaqueRenderer),
			new LuaField("CAnimStateCtrl", get_CAnimStateCtrl, set_CAnimStateCtrl),
			new LuaField("CAnimatorController", get_CAnimatorController, set_CAnimatorController),
			new LuaField("CMovment", get_CMovment, set_CMovment),
			new LuaField("CMovmentCtrl", get_CMovmentCtrl, set_CMovmentCtrl),
			new LuaField("CBuffDisplay", get_CBuffDisplay, set_CBuffDisplay),
			new LuaField("CShadowRenderer", get_CShadowRenderer, set_CShadowRenderer),
			new LuaField("CUIDisplay", get_CUIDisplay, set_CUIDisplay),
			new LuaField("CSmallMapLogic", get_CSmallMapLogic, set_CSmallMapLogic),
			new LuaField("CFOWRevealer", get_CFOWRevealer, set_CFOWRevealer),
			new LuaField("CFOWRenderers", get_CFOWRenderers, set_CFOWRenderers),
			new LuaField("CDeathDisplay", get_CDeathDisplay, set_CDeathDisplay),
			new LuaField("CHeroDisplay", get_CHeroDisplay, set_CHeroDisplay),
			new LuaField("CScaleCtrl", get_CScaleCtrl, set_CScaleCtrl),
			new LuaField("CColorCtrl", get_CColorCtrl, set_CColorCtrl),
			new LuaField("CSpeColorCtrl", get_CSpeColorCtrl, set_CSpeColorCtrl),
			new LuaField("CTurretCtrl", get_CTurretCtrl, set_CTurretCtrl),
			new LuaField("CDroneCtrl", get_CDroneCtrl, set_CDroneCtrl),
			new LuaField("CRagdollCtrl", get_CRagdollCtrl, set_CRagdollCtrl),
			new LuaField("CDevourCtrl", get_CDevourCtrl, set_CDevourCtrl),
			new LuaField("type", get_type, set_type),
			new LuaField("GScomponent", get_GScomponent, set_GScomponent),
			new LuaField("lastUpdateTime", get_lastUpdateTime, set_lastUpdateTime),
			new LuaField("updateInterval", get_updateInterval, set_updateInterval),
			new LuaField("FadeInCom", get_FadeInCom, set_FadeInCom),
		};

		// Passing WELLANOMonoBehaviour as the base type lets scripts reach members inherited from it
		// through this wrapper as well.
		LuaScriptMgr.RegisterLib(L, "BGCUCompCache", typeof(BGCUCompCache), regs, fields, typeof(WELLANOMonoBehaviour));
	}

	/// <summary>
	/// Scripts cannot build a BGCUCompCache through New; they can only work with instances that
	/// already exist on the C# side and were pushed into Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUCompCache(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so a script calling
		// BGCUCompCache.New() gets this message as a Lua error instead of an object.
		LuaDLL.luaL_error(L, "BGCUCompCache class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, so a script can get the System.Type for
		// BGCUCompCache without naming it in C#; the return value of 1 tells Lua that one result
		// was pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter convention for every per-instance property below: Lua puts the indexed object in slot
	/// 1 and the key in slot 2. The value pushed here becomes the result of the property read, and
	/// returning 1 reports that single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast lets null through unchanged, and null here means slot 1 held no C# object,
		// which the check below turns into a readable Lua error.
		BGCUCompCache obj = (BGCUCompCache)o;

		// luaL_error does not return normally, so the field read after this block runs only when
		// obj is non-null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// The two messages tell a Lua table in slot 1 (reported as an unknown member name)
			// apart from any other value such as nil (reported as indexing a nil value).
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTransform on a nil value");
			}
		}

		// A Transform is pushed with Push, which matches set_CTransform reading the value back
		// with GetUnityObject.
		LuaScriptMgr.Push(L, obj.CTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimation on a nil value");
			}
		}

		// Same slot-1 check as get_CTransform; the Animation is pushed with Push, and
		// set_CAnimation reads it back as a Unity object.
		LuaScriptMgr.Push(L, obj.CAnimation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimator on a nil value");
			}
		}

		// The Animator goes through Push like the other UnityEngine component types in this file.
		LuaScriptMgr.Push(L, obj.CAnimator);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CGSAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CGSAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CGSAnimator on a nil value");
			}
		}

		// The GPU-skinning animator is pushed with PushObject instead of Push, which pairs with
		// set_CGSAnimator reading it back through GetNetObject and not GetUnityObject.
		LuaScriptMgr.PushObject(L, obj.CGSAnimator);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CAnimPriorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimPriorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimPriorCtrl on a nil value");
			}
		}

		// The priority controller uses the PushObject/GetNetObject pair that most controller
		// fields here share.
		LuaScriptMgr.PushObject(L, obj.CAnimPriorCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CDataController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDataController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDataController on a nil value");
			}
		}

		// The data controller goes out with PushObject. A script holding this value reaches the
		// same controller the C# side stores in the field.
		LuaScriptMgr.PushObject(L, obj.CDataController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CMaterialCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMaterialCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMaterialCtrl on a nil value");
			}
		}

		// Same shape as the other controller getters; only the field and the error text change.
		LuaScriptMgr.PushObject(L, obj.CMaterialCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CEffectController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CEffectController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CEffectController on a nil value");
			}
		}

		// The effect controller is pushed with PushObject, so the matching setter must read it
		// with GetNetObject.
		LuaScriptMgr.PushObject(L, obj.CEffectController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CInvisibilityEfxRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityEfxRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityEfxRenderer on a nil value");
			}
		}

		// Both invisibility renderer fields go through PushObject. This getter and the next differ
		// only in which field they return.
		LuaScriptMgr.PushObject(L, obj.CInvisibilityEfxRenderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CInvisibilityOpaqueRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityOpaqueRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityOpaqueRenderer on a nil value");
			}
		}

		// The opaque invisibility renderer, handled the same way as the effect renderer above.
		LuaScriptMgr.PushObject(L, obj.CInvisibilityOpaqueRenderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CAnimStateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimStateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimStateCtrl on a nil value");
			}
		}

		// The animation state controller is returned through PushObject, consistent with its
		// setter reading through GetNetObject.
		LuaScriptMgr.PushObject(L, obj.CAnimStateCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimatorController on a nil value");
			}
		}

		// The Lua name CAnimatorController maps to this field; keep the string in Register and the
		// field read here in step if either is renamed.
		LuaScriptMgr.PushObject(L, obj.CAnimatorController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CMovment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovment on a nil value");
			}
		}

		// Scripts must spell this property CMovment, as in the Register table, to reach the
		// movement field.
		LuaScriptMgr.PushObject(L, obj.CMovment);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CMovmentCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovmentCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovmentCtrl on a nil value");
			}
		}

		// CMovmentCtrl holds a BGCUMovementController, which is a separate field from CMovment;
		// the two getters read different fields.
		LuaScriptMgr.PushObject(L, obj.CMovmentCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CBuffDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CBuffDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CBuffDisplay on a nil value");
			}
		}

		// The buff display is returned through PushObject like the other BGCU-prefixed
		// controllers.
		LuaScriptMgr.PushObject(L, obj.CBuffDisplay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CShadowRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CShadowRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CShadowRenderer on a nil value");
			}
		}

		// The shadow renderer uses the same PushObject path as the other controller fields.
		LuaScriptMgr.PushObject(L, obj.CShadowRenderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CUIDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CUIDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CUIDisplay on a nil value");
			}
		}

		// CUIDisplay holds a BGUUIDisplayController; the getter pushes it with PushObject and
		// set_CUIDisplay reads it with GetNetObject.
		LuaScriptMgr.PushObject(L, obj.CUIDisplay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CSmallMapLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSmallMapLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSmallMapLogic on a nil value");
			}
		}

		// Unlike its neighbours, the small-map logic is pushed with Push, and set_CSmallMapLogic
		// reads it with GetUnityObject; a change to one side should be mirrored in the other.
		LuaScriptMgr.Push(L, obj.CSmallMapLogic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CFOWRevealer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRevealer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRevealer on a nil value");
			}
		}

		// The revealer is returned through PushObject; SetAsFowRevealer further down is the method
		// scripts call to configure it, and this property only reads the stored reference.
		LuaScriptMgr.PushObject(L, obj.CFOWRevealer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CFOWRenderers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRenderers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRenderers on a nil value");
			}
		}

		// CFOWRenderers returns a single BGCUFOWRenderers object through PushObject, not a Lua
		// array.
		LuaScriptMgr.PushObject(L, obj.CFOWRenderers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CDeathDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDeathDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDeathDisplay on a nil value");
			}
		}

		// The death display uses the same PushObject path as the other display controllers.
		LuaScriptMgr.PushObject(L, obj.CDeathDisplay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CHeroDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CHeroDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CHeroDisplay on a nil value");
			}
		}

		// Hero display field, returned through PushObject with the usual slot-1 null check before
		// it.
		LuaScriptMgr.PushObject(L, obj.CHeroDisplay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CScaleCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CScaleCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CScaleCtrl on a nil value");
			}
		}

		// The scale controller is handed to Lua through PushObject.
		LuaScriptMgr.PushObject(L, obj.CScaleCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CColorCtrl on a nil value");
			}
		}

		// CColorCtrl and CSpeColorCtrl are separate fields of different types; this getter returns
		// the BGCUColorCtrl one.
		LuaScriptMgr.PushObject(L, obj.CColorCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CSpeColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSpeColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSpeColorCtrl on a nil value");
			}
		}

		// Returns the BGCUSpeColorCtrl field, with the same checks as the getter above.
		LuaScriptMgr.PushObject(L, obj.CSpeColorCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CTurretCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTurretCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTurretCtrl on a nil value");
			}
		}

		// The turret controller is pushed through PushObject and read back in set_CTurretCtrl as a
		// BGCUTurretController.
		LuaScriptMgr.PushObject(L, obj.CTurretCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CDroneCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDroneCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDroneCtrl on a nil value");
			}
		}

		// The drone controller follows the same PushObject/GetNetObject pairing.
		LuaScriptMgr.PushObject(L, obj.CDroneCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CRagdollCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CRagdollCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CRagdollCtrl on a nil value");
			}
		}

		// The ragdoll controller, handled like the other controllers.
		LuaScriptMgr.PushObject(L, obj.CRagdollCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CDevourCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDevourCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDevourCtrl on a nil value");
			}
		}

		// CDevourCtrl holds a DevourController, the one controller type here without the BGCU
		// prefix; it still travels through PushObject.
		LuaScriptMgr.PushObject(L, obj.CDevourCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The type field is pushed with Push, while set_type reads it back with GetNetObject and a
		// cast to U1UnitCompType, so the read and the write paths differ.
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GScomponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GScomponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GScomponent on a nil value");
			}
		}

		// GScomponent goes out with Push, and set_GScomponent reads it back as a Unity object of
		// type GPUSkinning_Com.
		LuaScriptMgr.Push(L, obj.GScomponent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lastUpdateTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastUpdateTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastUpdateTime on a nil value");
			}
		}

		// lastUpdateTime is a float pushed with Push, so scripts see it as a Lua number.
		LuaScriptMgr.Push(L, obj.lastUpdateTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateInterval(IntPtr L)
	{
		// There is no slot-1 lookup and no null check here, because updateInterval is static on
		// BGCUCompCache. Reading it through any instance returns the same shared value.
		LuaScriptMgr.Push(L, BGCUCompCache.updateInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FadeInCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FadeInCom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FadeInCom on a nil value");
			}
		}

		// FadeInCom is pushed with Push and read back in set_FadeInCom as a FadeInComponent Unity
		// object.
		LuaScriptMgr.Push(L, obj.FadeInCom);
		return 1;
	}

	/// <summary>
	/// Setter convention for every per-instance property below: slot 1 holds the object, slot 2 the
	/// key and slot 3 the assigned value. Returning 0 tells Lua that nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		// The same null guard as the getters; because luaL_error does not return normally, the
		// assignment below is skipped when slot 1 holds no object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTransform on a nil value");
			}
		}

		// The value in slot 3 is read as a Unity object of type Transform and then cast before it
		// is stored.
		obj.CTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimation on a nil value");
			}
		}

		// The Animation is read from slot 3 with GetUnityObject, the reader used here for the
		// UnityEngine component types.
		obj.CAnimation = (UnityEngine.Animation)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimator on a nil value");
			}
		}

		// The Animator assignment mirrors set_CAnimation; only the target type differs.
		obj.CAnimator = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animator));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CGSAnimator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CGSAnimator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CGSAnimator on a nil value");
			}
		}

		// The GPU-skinning animator is read with GetNetObject instead of GetUnityObject, matching
		// the PushObject in get_CGSAnimator.
		obj.CGSAnimator = (GPUSkinning.GPUSkinning_Animator)LuaScriptMgr.GetNetObject(L, 3, typeof(GPUSkinning.GPUSkinning_Animator));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CAnimPriorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimPriorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimPriorCtrl on a nil value");
			}
		}

		// Controller fields from here on are read with GetNetObject, and the expected type is
		// passed so the binding layer knows what to return.
		obj.CAnimPriorCtrl = (BGCUAnimPriorCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUAnimPriorCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CDataController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDataController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDataController on a nil value");
			}
		}

		// Stores whatever data controller the script assigns; this setter does not check it
		// against other fields of the cache.
		obj.CDataController = (BGCUDataController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDataController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CMaterialCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMaterialCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMaterialCtrl on a nil value");
			}
		}

		// The material controller is read as a net object from slot 3.
		obj.CMaterialCtrl = (BGCUMaterialController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMaterialController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CEffectController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CEffectController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CEffectController on a nil value");
			}
		}

		// The effect controller assignment follows the same GetNetObject-and-cast pattern.
		obj.CEffectController = (BGCUEffectController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUEffectController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CInvisibilityEfxRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityEfxRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityEfxRenderer on a nil value");
			}
		}

		// Replaces only the effect invisibility renderer; the opaque one is set on its own below.
		obj.CInvisibilityEfxRenderer = (BGCUInvisibilityEfxRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInvisibilityEfxRenderer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CInvisibilityOpaqueRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CInvisibilityOpaqueRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CInvisibilityOpaqueRenderer on a nil value");
			}
		}

		// The opaque invisibility renderer is stored independently of the effect renderer above.
		obj.CInvisibilityOpaqueRenderer = (BGCUInvisibilityOpaqueRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInvisibilityOpaqueRenderer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CAnimStateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimStateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimStateCtrl on a nil value");
			}
		}

		// The animation state controller is read with GetNetObject and cast.
		obj.CAnimStateCtrl = (BGCUAnimStateCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUAnimStateCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CAnimatorController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CAnimatorController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CAnimatorController on a nil value");
			}
		}

		// Stores a BGCUAnimatorController in CAnimatorController; the CAnimator field is left
		// untouched.
		obj.CAnimatorController = (BGCUAnimatorController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CMovment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovment on a nil value");
			}
		}

		// Scripts assign this as CMovment; the value must be a BGCUMovement.
		obj.CMovment = (BGCUMovement)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMovement));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CMovmentCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CMovmentCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CMovmentCtrl on a nil value");
			}
		}

		// The movement controller is a separate field from CMovment and is set on its own.
		obj.CMovmentCtrl = (BGCUMovementController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUMovementController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CBuffDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CBuffDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CBuffDisplay on a nil value");
			}
		}

		// The buff display assignment uses the usual net-object read.
		obj.CBuffDisplay = (BGCUBuffDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUBuffDisplay));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CShadowRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CShadowRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CShadowRenderer on a nil value");
			}
		}

		// The shadow renderer is read from slot 3 as a BGCUShadowRenderer.
		obj.CShadowRenderer = (BGCUShadowRenderer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUShadowRenderer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CUIDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CUIDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CUIDisplay on a nil value");
			}
		}

		// CUIDisplay expects a BGUUIDisplayController read through GetNetObject.
		obj.CUIDisplay = (BGUUIDisplayController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGUUIDisplayController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CSmallMapLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSmallMapLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSmallMapLogic on a nil value");
			}
		}

		// Unlike the controllers around it, the small-map logic is read as a Unity object, which
		// keeps it symmetric with the Push in its getter.
		obj.CSmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISmallMapLogic));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CFOWRevealer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRevealer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRevealer on a nil value");
			}
		}

		// Assigning the revealer only stores the reference; configuring it goes through
		// SetAsFowRevealer.
		obj.CFOWRevealer = (BGCUFOWRevealer)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUFOWRevealer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CFOWRenderers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CFOWRenderers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CFOWRenderers on a nil value");
			}
		}

		// Stores a single BGCUFOWRenderers object.
		obj.CFOWRenderers = (BGCUFOWRenderers)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUFOWRenderers));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CDeathDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDeathDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDeathDisplay on a nil value");
			}
		}

		// The death display is read with GetNetObject.
		obj.CDeathDisplay = (BGCUDeathDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDeathDisplay));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CHeroDisplay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CHeroDisplay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CHeroDisplay on a nil value");
			}
		}

		// The hero display is read with GetNetObject and cast.
		obj.CHeroDisplay = (BGCUHeroDisplay)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUHeroDisplay));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CScaleCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CScaleCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CScaleCtrl on a nil value");
			}
		}

		// The scale controller assignment follows the net-object pattern.
		obj.CScaleCtrl = (BGCUScaleCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUScaleCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CColorCtrl on a nil value");
			}
		}

		// Sets only CColorCtrl; CSpeColorCtrl has its own setter.
		obj.CColorCtrl = (BGCUColorCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUColorCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CSpeColorCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CSpeColorCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CSpeColorCtrl on a nil value");
			}
		}

		// Sets only the BGCUSpeColorCtrl field.
		obj.CSpeColorCtrl = (BGCUSpeColorCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUSpeColorCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CTurretCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CTurretCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CTurretCtrl on a nil value");
			}
		}

		// The turret controller is read from slot 3 and cast to BGCUTurretController.
		obj.CTurretCtrl = (BGCUTurretController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUTurretController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CDroneCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDroneCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDroneCtrl on a nil value");
			}
		}

		// The drone controller is read from slot 3 and cast to BGCUDroneController.
		obj.CDroneCtrl = (BGCUDroneController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUDroneController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CRagdollCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CRagdollCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CRagdollCtrl on a nil value");
			}
		}

		// The ragdoll controller is read from slot 3 and cast to BGCURagdollController.
		obj.CRagdollCtrl = (BGCURagdollController)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCURagdollController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CDevourCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CDevourCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CDevourCtrl on a nil value");
			}
		}

		// CDevourCtrl takes a DevourController read through GetNetObject.
		obj.CDevourCtrl = (DevourController)LuaScriptMgr.GetNetObject(L, 3, typeof(DevourController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The type is read through GetNetObject and cast to U1UnitCompType, while its getter uses
		// Push, so the two sides use different stack helpers.
		obj.type = (U1UnitCompType)LuaScriptMgr.GetNetObject(L, 3, typeof(U1UnitCompType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GScomponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GScomponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GScomponent on a nil value");
			}
		}

		// GScomponent is read as a Unity object of type GPUSkinning_Com, which pairs with the Push
		// in its getter.
		obj.GScomponent = (GPUSkinning_Com)LuaScriptMgr.GetUnityObject(L, 3, typeof(GPUSkinning_Com));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lastUpdateTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastUpdateTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastUpdateTime on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so 0.1 is stored as the nearest
		// float, about 0.100000001.
		obj.lastUpdateTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateInterval(IntPtr L)
	{
		// The value is still taken from slot 3 because the call follows the setter convention, but
		// no instance is read. The value is written to the static field, so every BGCUCompCache
		// sees the new interval at once.
		BGCUCompCache.updateInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FadeInCom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUCompCache obj = (BGCUCompCache)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FadeInCom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FadeInCom on a nil value");
			}
		}

		// FadeInCom is read as a Unity object of type FadeInComponent.
		obj.FadeInCom = (FadeInComponent)LuaScriptMgr.GetUnityObject(L, 3, typeof(FadeInComponent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Active(IntPtr L)
	{
		// The count passed to CheckArgsCount includes self, so the colon call obj:Active() counts
		// as one argument. Every method wrapper below uses the same rule.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Self is taken from slot 1 as a Unity object and cast to BGCUCompCache before the call is
		// forwarded.
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		obj.Active();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAsBattleUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Lua numbers are doubles, and the (int) cast truncates toward zero: 3.7 becomes 3 and
		// -1.5 becomes -1. Values outside the int range give an unspecified result under C#'s
		// unchecked conversion.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Slot 2 becomes the first parameter and slot 3 the second, so scripts must pass them in
		// that order.
		obj.InitAsBattleUnit(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAsBattleUnitSlow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// The same truncating conversion as InitAsBattleUnit; both wrappers take the same two
		// arguments and differ only in the method they forward to.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.InitAsBattleUnitSlow(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAsBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Takes no arguments beyond self and forwards straight to the component.
		obj.InitAsBullet();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAsBulletSlow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Mirrors InitAsBullet apart from the method it calls.
		obj.InitAsBulletSlow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitComponents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards with no extra arguments, so any setup it performs depends only on the
		// component's own state.
		obj.InitComponents();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsFowRederer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards the call under the name SetAsFowRederer, which scripts must use exactly as
		// spelled in Register.
		obj.SetAsFowRederer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsFowRevealer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Both numbers are passed as double with no narrowing, unlike OnThreadUpdate, which casts
		// to float.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAsFowRevealer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvisiblityRendererInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards with no arguments beyond self; scripts call it by the name
		// InvisiblityRendererInit as registered.
		obj.InvisiblityRendererInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards with no arguments beyond self.
		obj.ClearAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Awake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Calling Awake from Lua runs the component's Awake at that moment; nothing in this
		// wrapper orders it relative to other calls.
		obj.Awake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Like Awake, this runs Start immediately when a script calls it.
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnEnable with no extra arguments.
		obj.OnEnable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnDisable with no extra arguments.
		obj.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CustomOnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// CustomOnDestroy and OnDestroy are registered separately, and each wrapper calls only its
		// own method.
		obj.CustomOnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnDestroy; this wrapper does not call CustomOnDestroy as well.
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards Reset with no extra arguments.
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnUpdate with no extra arguments.
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnLateUpdate with no extra arguments.
		obj.OnLateUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnThreadUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Both numbers are narrowed from double to float, so 1/3 arrives as about 0.333333343.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.OnThreadUpdate(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBorn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Slot 2 is read as a Vector3, so the argument count is 2 including self.
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.OnBorn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache obj = (BGCUCompCache)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUCompCache");
		// Forwards OnDead with no arguments beyond self.
		obj.OnDead();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object, so both operands
		// enter the comparison as Unity objects or null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Because both variables are typed UnityEngine.Object, Unity's overloaded == decides the
		// result, and under it a destroyed object compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set once when the wrapper type is initialised; GetClassType pushes this cached Type instead
	/// of calling typeof on every call.
	/// </summary>
	static Type classType = typeof(BGCUCompCache);
}
