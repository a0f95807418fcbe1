/// <summary>
/// Receiving failed (errCode 2: exception); the connection is lost.
/// </summary>
public delegate void OnRecvMsgFailed(GSNetAPI api, int errCode);
