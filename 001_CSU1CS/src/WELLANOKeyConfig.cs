/// <summary>
/// The PC key bindings. No binding file ships here, so Init only marks the defaults in use.
/// </summary>
public static class WELLANOKeyConfig
{
    public static bool s_inited = false;

    public static void Init()
    {
        s_inited = true;
    }
}
