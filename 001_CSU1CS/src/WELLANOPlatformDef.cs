/// <summary>
/// Platform classes that pick the quality tables; NotSupport is a machine the game does not run on.
/// </summary>
public enum WELLANOPlatformDef
{
    NotSupport = 0,
    PC = 1,
    IOS = 2,
    Android = 3,
}
