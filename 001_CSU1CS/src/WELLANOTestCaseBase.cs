/// <summary>
/// Base for test cases holding id, description, writer, a timeout (default 5) and progress flags,
/// with empty virtual begin, update(deltaTime) and dispose hooks.
/// </summary>
public class WELLANOTestCaseBase
{
    public string TestID = string.Empty;
    public string TestDesc = string.Empty;
    public string TestWriter = string.Empty;
    public float TestTimeout = 5f;

    public bool IsFinishOrError = false;
    public bool HasError = false;
    public float PassedTime = 0;
    public virtual void OnBegin()
    {
    }

    public virtual void OnUpdate(float deltaTime)
    {
    }

    public virtual void OnDispose()
    {
    }
}
