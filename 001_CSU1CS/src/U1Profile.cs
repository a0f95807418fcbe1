/*
 * Holds static switches for profiling samples. BeginSample and EndSample return at once unless
 * profiling has been enabled with EnableProfile and the build is a debug build. EnableUWAProfile
 * sets the second flag they check.
 */
using UnityEngine;

public class U1Profile {
    public static bool enableProfile = false;
#pragma warning disable CS0414
    public static bool enableUWASample = false;
#pragma warning restore CS0414

   
    public static void BeginSample(string name) {
        if (!enableProfile || !Debug.isDebugBuild) {
            return;
        }
        if (enableUWASample) {
        }
    }


    public static void EndSample() {
        if (!enableProfile || !Debug.isDebugBuild) {
            return;
        }
        if (enableUWASample) {
        }
    }

    public static void EnableUWAProfile(bool enable) {
        enableUWASample = enable;
    }

    public static void EnableProfile(bool enable) {
        enableProfile = enable;
    }

}
