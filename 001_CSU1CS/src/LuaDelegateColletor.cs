using System.Collections.Concurrent;
using LuaInterface;

/// <summary>
/// Collects callbacks from events, SDKs and worker threads and runs them on the main thread, inside
/// the Lua lock, once a frame (LuaLifeCycle.OnUpdate). A callback added while RunAll runs waits for
/// the next frame.
/// </summary>
public static class LuaDelegateColletor
{
    public delegate void Callback();

    static ConcurrentQueue<Callback> s_callbacks = new ConcurrentQueue<Callback>();

    public static void AddFuncDelegate(Callback func)
    {
        s_callbacks.Enqueue(func);
    }

    public static void AddLuaFunc(LuaFunction func)
    {
        s_callbacks.Enqueue(() => func.Call());
    }

    public static void RunAll()
    {
        int count = s_callbacks.Count;
        Callback func;
        while (count-- > 0 && s_callbacks.TryDequeue(out func))
        {
            func();
        }
    }

    public static void ClearAll()
    {
        s_callbacks.Clear();
    }
}
