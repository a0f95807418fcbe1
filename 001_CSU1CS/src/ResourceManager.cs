/// <summary>
/// The resource front used by the Lua side. It holds nothing of its own across frames here, so a
/// restart has nothing to drop.
/// </summary>
public class ResourceManager
{
    static ResourceManager s_instance = new ResourceManager();

    public static ResourceManager GetInstance()
    {
        return s_instance;
    }

    public void OnGameRestart()
    {
    }
}
