/// <summary>
/// A voice event for Lua: event type, error code, channel id and the rest of the message.
/// </summary>
public delegate void YoumeFuncDelegate(int eventType, int errCode, string channelID, string param);
