// Stand-in for uLua's LuaStringBuffer: a Lua string kept as raw bytes (zero bytes included).
public class LuaStringBuffer
{
    public byte[] buffer;

    public LuaStringBuffer(byte[] buf)
    {
        buffer = buf;
    }
}
