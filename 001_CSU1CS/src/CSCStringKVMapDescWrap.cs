/*
 * Exposes CSCStringKVMapDesc to Lua scripts as a library table with a constructor, a type query
 * and eleven readable and writable fields. Register builds two delegate tables, one of named
 * methods and one of getter and setter pairs, and hands both to LuaScriptMgr.RegisterLib. Each
 * callback reads its arguments from the Lua stack, touches one member of the wrapped object and
 * returns how many values it pushed back for Lua. id is converted from a Lua number, and every
 * other field moves text through GetString and Push.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCStringKVMapDesc: New and a getter and setter per field.
/// </summary>
public class CSCStringKVMapDescWrap
{
	/// <summary>
	/// Cached Type returned by GetClassType. The static initializer computes it once, so a call
	/// does no typeof lookup.
	/// </summary>
	private static Type classType = typeof(CSCStringKVMapDesc);

	public static void Register(IntPtr L)
	{
		// Functions scripts can call on the library table. "New" and "GetClassType" are the names
		// Lua code uses, and they are separate from the C# method names they point to.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCStringKVMapDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Each entry pairs a Lua-visible field name with its getter and setter. Nothing checks
		// that the string and the pair refer to the same member, so a new or renamed field needs
		// the string and both accessors to agree.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("key", new LuaCSFunction(get_key), new LuaCSFunction(set_key)),
			new LuaField("index", new LuaCSFunction(get_index), new LuaCSFunction(set_index)),
			new LuaField("en_th", new LuaCSFunction(get_en_th), new LuaCSFunction(set_en_th)),
			new LuaField("fr_fr", new LuaCSFunction(get_fr_fr), new LuaCSFunction(set_fr_fr)),
			new LuaField("de_de", new LuaCSFunction(get_de_de), new LuaCSFunction(set_de_de)),
			new LuaField("ja_jp", new LuaCSFunction(get_ja_jp), new LuaCSFunction(set_ja_jp)),
			new LuaField("ko_kr", new LuaCSFunction(get_ko_kr), new LuaCSFunction(set_ko_kr)),
			new LuaField("ru_ru", new LuaCSFunction(get_ru_ru), new LuaCSFunction(set_ru_ru)),
			new LuaField("zh_tw", new LuaCSFunction(get_zh_tw), new LuaCSFunction(set_zh_tw)),
			new LuaField("pt_pt", new LuaCSFunction(get_pt_pt), new LuaCSFunction(set_pt_pt)),
		};

		// Binds both arrays under the name "CSCStringKVMapDesc" and passes System.Object as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "CSCStringKVMapDesc", typeof(CSCStringKVMapDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// New accepts no arguments. With an empty stack it pushes a default-constructed row and
	/// reports one result. A call such as New(5), or any call with one or more arguments, falls
	/// through to the Lua error below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCStringKVMapDesc(IntPtr L)
	{
		// At entry the stack holds only the call's arguments, so a top index of 0 means Lua passed
		// nothing.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCStringKVMapDesc());
			return 1;
		}

		// Raises a Lua error whose message names the method, instead of handing Lua a nil row.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCStringKVMapDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type rather than an instance, so Lua gets the class itself.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters take the wrapped object from stack slot 1, checked against the type name. They push
	/// one member and return 1, so Lua receives exactly that one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Lua numbers arrive as floating point, and the int cast truncates toward zero: 7.9 stores 7
	/// and -2.5 stores -2. The setter returns 0 because it leaves nothing on the stack for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_key(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.key);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_key(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.key = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// index is read and written as a string, so despite its name it holds text and not a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_index(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.index);
		return 1;
	}

	/// <summary>
	/// Stores the string found in slot 3 into index, with no check against the other rows.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_index(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.index = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_en_th(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.en_th);
		return 1;
	}

	/// <summary>
	/// This setter and the seven after it share one shape: fetch the row from slot 1, overwrite one
	/// text member with the string in slot 3, and push nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_en_th(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.en_th = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fr_fr(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.fr_fr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fr_fr(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.fr_fr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_de_de(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.de_de);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_de_de(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.de_de = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ja_jp(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.ja_jp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ja_jp(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.ja_jp = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ko_kr(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.ko_kr);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ko_kr(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.ko_kr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ru_ru(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.ru_ru);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ru_ru(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.ru_ru = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_zh_tw(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.zh_tw);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_zh_tw(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.zh_tw = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pt_pt(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		LuaScriptMgr.Push(L, obj.pt_pt);
		return 1;
	}

	/// <summary>
	/// pt_pt is the last pair listed in Register. Adding a field needs another getter and setter
	/// like these, plus a LuaField line in that array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pt_pt(IntPtr L)
	{
		CSCStringKVMapDesc obj = (CSCStringKVMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCStringKVMapDesc");
		obj.pt_pt = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}
