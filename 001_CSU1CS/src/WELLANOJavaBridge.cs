using UnityEngine;

/// <summary>
/// Calls into the game's Android Java classes; on other platforms there is nothing to call.
/// </summary>
public static class WELLANOJavaBridge
{
    public static void CallStaticVoidMethod(string className, string methodName)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        using (AndroidJavaClass cls = new AndroidJavaClass(className))
        {
            cls.CallStatic(methodName);
        }
    }
}
