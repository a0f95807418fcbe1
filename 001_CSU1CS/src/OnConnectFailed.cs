/// <summary>
/// The connection failed: errCode 1 socket error while connecting, 2 exception, 8 reset.
/// </summary>
public delegate void OnConnectFailed(GSNetAPI api, int errCode);
