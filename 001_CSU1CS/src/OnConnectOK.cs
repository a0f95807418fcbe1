/// <summary>
/// The connection to the server is made.
/// </summary>
public delegate void OnConnectOK(GSNetAPI api);
