/// <summary>
/// Sends the client's reports to the report server once a frame. No report server is used on this
/// platform, so there is nothing to send.
/// </summary>
public class U1ReportMgr
{
    public void OnUpdate()
    {
    }
}
