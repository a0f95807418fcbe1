/*
 * This is a string-keyed bag of boxed values used as message arguments. The typed getters return
 * the default when a key is missing and otherwise convert the stored value with System.Convert or
 * a cast. Clone copies the entries into a new dictionary.
 */
using System.Collections.Generic;

public class BGCUMessageArgs
{
	public Dictionary<string, object> args;
	public BGCUMessageArgs()
	{
		args = new Dictionary<string, object>();
	}

	public void Clear()
	{
		args.Clear();
	}

	public BGCUMessageArgs Clone()
	{
		BGCUMessageArgs cloneArgs = new BGCUMessageArgs();
		foreach (var key in args.Keys)
		{
			cloneArgs.AddArg(key, args[key]);
		}
		return cloneArgs;
	}

	public void AddArg(string key, object value)
	{
		// Dictionary.Add throws on a key that is already present, so each key can be added only
		// once.
		args.Add(key, value);
	}

	public int TryGetInt(string argName, int defValue = 0)
	{
		object objValue;
		if (!args.TryGetValue(argName, out objValue))
			return defValue;

		// Conversion throws for values it cannot convert. A float such as 2.5 rounds to even and
		// gives 2, while 2.6 gives 3.
		return System.Convert.ToInt32(objValue);
	}

	public float TryGetFloat(string argName, float defValue = 0)
	{
		object objValue;
		if (!args.TryGetValue(argName, out objValue))
			return defValue;

		return System.Convert.ToSingle(objValue);
	}

	public bool TryGetBool(string argName, bool defValue = false)
	{
		object objValue;
		if (!args.TryGetValue(argName, out objValue))
			return defValue;

		return System.Convert.ToBoolean(objValue);
	}

	public string TryGetString(string argName, string defValue = "")
	{
		object objValue;
		if (!args.TryGetValue(argName, out objValue))
			return defValue;

		return System.Convert.ToString(objValue);
	}

	public T TryGetObject<T>(string argName, T defValue = default(T))
	{
		object objValue;
		if (!args.TryGetValue(argName, out objValue))
			return defValue;

		// A direct cast throws InvalidCastException when the stored type does not match T.
		return (T)objValue;
	}
}
