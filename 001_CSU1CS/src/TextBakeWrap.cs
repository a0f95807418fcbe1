/*
 * Exposes TextBake components to Lua. Register binds a method table and 22 field accessors under
 * the name TextBake. Each accessor fetches the component from slot 1, raises a Lua error with a
 * message chosen by that slot's Lua type when none is found, and otherwise reads or writes one
 * member. Getters push one value and return 1, setters read the new value from slot 3 and return
 * 0. Method callbacks check the argument count, convert each argument from the stack, call the
 * component and push any result back, returning the number of values pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for TextBake: its methods and a getter and setter per field.
/// </summary>
public class TextBakeWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua code can obtain the System.Type of TextBake.
	/// </summary>
	private static Type classType = typeof(TextBake);

	/// <summary>
	/// Installs the two tables below on the given Lua state; MonoBehaviour is passed as the base
	/// type of the binding.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; __eq is the Lua metamethod used
		// when two TextBake values are compared with ==, and New maps to a callback that only
		// raises an error.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("RecalculateClipping", RecalculateClipping),
			new LuaMethod("Cull", Cull),
			new LuaMethod("RectContain", RectContain),
			new LuaMethod("SetClipRect", SetClipRect),
			new LuaMethod("GetCanvasRect", GetCanvasRect),
			new LuaMethod("GetRootRect", GetRootRect),
			new LuaMethod("RebuldCull", RebuldCull),
			new LuaMethod("New", _CreateTextBake),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field gets a getter and a setter; rectTransform alone is given null as its setter,
		// so it is registered read-only. Underscored members such as _text are registered
		// separately from text, bakeStr, size, shadow and fontStyle.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isDirty", get_isDirty, set_isDirty),
			new LuaField("isBakeDirty", get_isBakeDirty, set_isBakeDirty),
			new LuaField("drawable", get_drawable, set_drawable),
			new LuaField("_text", get__text, set__text),
			new LuaField("color", get_color, set_color),
			new LuaField("_bakeStr", get__bakeStr, set__bakeStr),
			new LuaField("sysFont", get_sysFont, set_sysFont),
			new LuaField("_size", get__size, set__size),
			new LuaField("_shadow", get__shadow, set__shadow),
			new LuaField("shadowOffset", get_shadowOffset, set_shadowOffset),
			new LuaField("shadowColor", get_shadowColor, set_shadowColor),
			new LuaField("_lastShadow", get__lastShadow, set__lastShadow),
			new LuaField("_fontStyle", get__fontStyle, set__fontStyle),
			new LuaField("cacheCharacter", get_cacheCharacter, set_cacheCharacter),
			new LuaField("_sizeScale", get__sizeScale, set__sizeScale),
			new LuaField("sortingLayerName", get_sortingLayerName, set_sortingLayerName),
			new LuaField("text", get_text, set_text),
			new LuaField("bakeStr", get_bakeStr, set_bakeStr),
			new LuaField("size", get_size, set_size),
			new LuaField("shadow", get_shadow, set_shadow),
			new LuaField("fontStyle", get_fontStyle, set_fontStyle),
			new LuaField("rectTransform", get_rectTransform, null),
		};

		// Lua scripts find the callbacks under the name given here, which matches the class name
		// used in every error message below.
		LuaScriptMgr.RegisterLib(L, "TextBake", typeof(TextBake), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Calling TextBake.New from Lua raises this error; the return after luaL_error is only there
	/// because the C# signature needs one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTextBake(IntPtr L)
	{
		LuaDLL.luaL_error(L, "TextBake class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns one value, the cached System.Type, for Lua code that needs the CLR type of TextBake.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Backs reads of isDirty: pushes the member's value and returns 1, the number of results left
	/// on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDirty(IntPtr L)
	{
		// GetLuaObject returns the C# object behind slot 1; the direct cast means a value of some
		// other C# type throws InvalidCastException instead of reaching the null check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		// No TextBake came back from slot 1: a Lua table there gets the unknown-member message,
		// and every other type, nil included, gets the nil-index message. luaL_error raises the
		// Lua error, so the read below is not reached on this path.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDirty");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDirty on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isDirty);
		return 1;
	}

	/// <summary>
	/// Backs writes to isDirty. A field assignment arrives as object, key and value, so the new
	/// value sits in slot 3 and the key in slot 2 is not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isDirty(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDirty");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDirty on a nil value");
			}
		}

		obj.isDirty = LuaScriptMgr.GetBoolean(L, 3);
		// Setters return 0: nothing is pushed, since an assignment yields no value in Lua.
		return 0;
	}

	/// <summary>
	/// Reads isBakeDirty the same way as isDirty: object from slot 1, one result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isBakeDirty(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBakeDirty");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBakeDirty on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isBakeDirty);
		return 1;
	}

	/// <summary>
	/// Writes isBakeDirty from the boolean in slot 3; the error branch differs from set_isDirty
	/// only in the member name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isBakeDirty(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBakeDirty");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBakeDirty on a nil value");
			}
		}

		obj.isBakeDirty = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads drawable; the pushed bool is the only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_drawable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drawable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drawable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.drawable);
		return 1;
	}

	/// <summary>
	/// Writes drawable from the boolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_drawable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name drawable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index drawable on a nil value");
			}
		}

		obj.drawable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads the _text member itself, which is a separate registration from the text field further
	/// down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._text);
		return 1;
	}

	/// <summary>
	/// Stores the string at slot 3 straight into _text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
			}
		}

		obj._text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads color; Push chooses how the Color is represented on the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	/// <summary>
	/// Writes color from slot 3 through GetColor, the Color-specific reader, instead of the generic
	/// GetNetObject used below for enums and rects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _bakeStr, registered apart from the bakeStr field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__bakeStr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _bakeStr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _bakeStr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._bakeStr);
		return 1;
	}

	/// <summary>
	/// Stores the string at slot 3 into _bakeStr.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__bakeStr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _bakeStr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _bakeStr on a nil value");
			}
		}

		obj._bakeStr = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads sysFont, which the setter below fills from a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sysFont(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sysFont");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sysFont on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sysFont);
		return 1;
	}

	/// <summary>
	/// Writes sysFont from the string at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sysFont(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sysFont");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sysFont on a nil value");
			}
		}

		obj.sysFont = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _size, an int member, as one Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _size on a nil value");
			}
		}

		// The Lua number is cast to int, dropping any fraction toward zero: 15.9 stores 15 and
		// -2.5 stores -2.
		obj._size = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _shadow, separate from the shadow field registered later.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__shadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _shadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _shadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._shadow);
		return 1;
	}

	/// <summary>
	/// Writes _shadow from the boolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__shadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _shadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _shadow on a nil value");
			}
		}

		obj._shadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads shadowOffset and pushes it with the generic Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shadowOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shadowOffset);
		return 1;
	}

	/// <summary>
	/// Writes shadowOffset; GetVector2 turns the Lua value at slot 3 into a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shadowOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowOffset on a nil value");
			}
		}

		obj.shadowOffset = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads shadowColor, pushed the same way as color.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shadowColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shadowColor);
		return 1;
	}

	/// <summary>
	/// Writes shadowColor through GetColor, as set_color does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shadowColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowColor on a nil value");
			}
		}

		obj.shadowColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _lastShadow, a bool member, as its setter's GetBoolean shows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__lastShadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lastShadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lastShadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._lastShadow);
		return 1;
	}

	/// <summary>
	/// Writes _lastShadow from the boolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__lastShadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _lastShadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _lastShadow on a nil value");
			}
		}

		obj._lastShadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _fontStyle; Push hands the FontStyle enum value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _fontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._fontStyle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _fontStyle on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as a UnityEngine.FontStyle and the cast unboxes it into the
		// enum member.
		obj._fontStyle = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
		return 0;
	}

	/// <summary>
	/// Reads cacheCharacter as a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheCharacter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cacheCharacter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cacheCharacter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cacheCharacter);
		return 1;
	}

	/// <summary>
	/// Writes cacheCharacter from the boolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheCharacter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cacheCharacter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cacheCharacter on a nil value");
			}
		}

		obj.cacheCharacter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads _sizeScale as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__sizeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _sizeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _sizeScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._sizeScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__sizeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _sizeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _sizeScale on a nil value");
			}
		}

		// The Lua number is narrowed to float before it is stored, so digits beyond float
		// precision are rounded away.
		obj._sizeScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads sortingLayerName as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sortingLayerName);
		return 1;
	}

	/// <summary>
	/// Writes sortingLayerName from the string at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		obj.sortingLayerName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads text, registered apart from _text; what text returns is decided inside TextBake, not
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	/// <summary>
	/// Writes text from the string at slot 3; any work TextBake attaches to text happens in that
	/// member, not in this callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads bakeStr, registered apart from _bakeStr.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bakeStr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bakeStr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bakeStr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bakeStr);
		return 1;
	}

	/// <summary>
	/// Writes bakeStr from the string at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bakeStr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bakeStr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bakeStr on a nil value");
			}
		}

		obj.bakeStr = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads size, registered apart from _size.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// Same truncating cast as for _size: 20.7 stores 20.
		obj.size = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads shadow, registered apart from _shadow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shadow);
		return 1;
	}

	/// <summary>
	/// Writes shadow from the boolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadow on a nil value");
			}
		}

		obj.shadow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads fontStyle, registered apart from _fontStyle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fontStyle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fontStyle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontStyle on a nil value");
			}
		}

		// Unboxed from the FontStyle that GetNetObject returns for slot 3, as for _fontStyle.
		obj.fontStyle = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
		return 0;
	}

	/// <summary>
	/// The only getter without a setter: Register passes null for rectTransform's write side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rectTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextBake obj = (TextBake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rectTransform);
		return 1;
	}

	/// <summary>
	/// Methods are called with colon syntax, so self is slot 1 and counts toward CheckArgsCount:
	/// RecalculateClipping takes no other arguments, hence a count of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecalculateClipping(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		obj.RecalculateClipping();
		return 0;
	}

	/// <summary>
	/// Expects self, a Rect at slot 2 and a bool at slot 3, three slots in all; nothing is returned
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Cull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		// GetNetObject returns the Rect boxed as object, and the cast unboxes it.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Cull(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes self and two Rects and pushes the bool from RectContain, so a Lua call like
	/// t:RectContain(a, b) yields one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RectContain(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		UnityEngine.Rect arg1 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		bool o = obj.RectContain(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same stack shape as Cull: self, a Rect and a bool, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetClipRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetClipRect(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes self and a RectTransform at slot 2; the Rect result is a value type and goes back with
	/// PushValue rather than Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCanvasRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		UnityEngine.Rect o = obj.GetCanvasRect(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Takes self, a RectTransform at slot 2 and a Transform at slot 3, and returns one Rect
	/// through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRootRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Rect o = obj.GetRootRect(arg0, arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only self and calls RebuldCull, returning nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RebuldCull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TextBake obj = (TextBake)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextBake");
		obj.RebuldCull();
		return 0;
	}

	/// <summary>
	/// Backs the __eq metamethod, which receives both operands, hence the count of two. The
	/// as-casts turn anything that is not a UnityEngine.Object into null, and Unity's overloaded ==
	/// counts a destroyed object as null, so two destroyed objects compare equal.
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
