/// <summary>
/// The connection was not made within the time-out.
/// </summary>
public delegate void OnConnectTimeOut(GSNetAPI api);
