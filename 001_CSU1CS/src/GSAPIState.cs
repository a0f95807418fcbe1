/// <summary>
/// The connection state of a GSNetAPI.
/// </summary>
public enum GSAPIState
{
    INIT,
    CONNECTING,
    CONNECT_OK,
    CONNECT_FAILED,
    CONNECT_TIMEOUT,
    RECV_FAILED,
}
