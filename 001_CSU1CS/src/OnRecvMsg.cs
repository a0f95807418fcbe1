/// <summary>
/// One whole message body arrived.
/// </summary>
public delegate void OnRecvMsg(GSNetAPI api, LuaStringBuffer msg);
