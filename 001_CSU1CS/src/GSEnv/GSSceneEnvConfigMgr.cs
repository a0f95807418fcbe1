/*
 * Holds one shared instance that pushes environment values onto the scene. Render settings are
 * handed to the settings object itself, while bloom and field of view are written onto whatever
 * Camera.main returns at call time, so nothing is kept between calls.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace GSEnv
{
    /// <summary>
    /// Applies a scene's environment config: render settings, the main camera's legacy bloom and
    /// field of view.
    /// </summary>
    public class GSSceneEnvConfigMgr
    {
        static GSSceneEnvConfigMgr s_instance = new GSSceneEnvConfigMgr();

        public static GSSceneEnvConfigMgr GetInstance()
        {
            return s_instance;
        }

        public void RefreshEnvConfig(GSEnvRenderSettings renderSettings)
        {
            renderSettings.SetEnvConfig();
        }

        public void RefreshLegacyBloomConfig(GSEnvLegacyBloom legacyBloom)
        {
            // With no camera tagged main, the call does nothing; a main camera without
            // BloomAndFlares passes null to SetBloomSetting.
            if (Camera.main != null)
            {
                legacyBloom.SetBloomSetting(Camera.main.GetComponent<BloomAndFlares>());
            }
        }

        public void RefreshCameraSetting(float fieldOfView)
        {
            if (Camera.main != null)
            {
                Camera.main.fieldOfView = fieldOfView;
            }
        }
    }
}
