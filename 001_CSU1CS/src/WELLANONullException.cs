using System;

/// <summary>
/// The game's own null-reference error (thrown by the crash tests of LuaGMUtil).
/// </summary>
public class WELLANONullException : NullReferenceException
{
    public WELLANONullException()
        : base("WELLANO null reference")
    {
    }
}
