/// <summary>
/// A voice channel member change for Lua, as the SDK's result string.
/// </summary>
public delegate void YoumeChangeDelegate(string result);
