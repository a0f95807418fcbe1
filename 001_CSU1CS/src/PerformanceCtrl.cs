/*
 * Static helpers for graphics quality: a first-run default quality, mapping a menu index to an
 * engine quality level, shader LOD, camera post effects on the main camera, and a lower render
 * resolution that keeps the screen aspect ratio. The post-effect helpers find the camera by
 * hierarchy path on each call and leave it alone when it is missing. The resolution is worked out
 * once and cached in static fields, and later calls reapply the cached size unless forced.
 */
using UnityEngine;


using UnityStandardAssets.ImageEffects;



class PerformanceCtrl

{

    protected static int _sceneLoadQuality = 0;



    public static int sceneLoadQuality

    {

        get { return _sceneLoadQuality; }

        set { _sceneLoadQuality = value; }

    }



    const string SYSTEM_SETTING_RESOLUTION_MOBILE = "SYSTEM_SETTING_RESOLUTION_MOBILE";



    public static void GameInitPerfCheck()

    {

        // -1 marks no saved choice; a saved value is kept and written back unchanged.
        int diffLev = PlayerPrefs.GetInt("Game_GraphicsQuality", -1);

        if(diffLev == -1)

        {

            if (Application.platform == RuntimePlatform.Android)

            {

                // First-run default: 3 on Android, 2 on every other platform.
                diffLev = 3;

            }

            else if (Application.platform == RuntimePlatform.IPhonePlayer)

            {

                diffLev = 2;

            }

            else

            {

                diffLev = 2;

            }

        }

        PlayerPrefs.SetInt("Game_GraphicsQuality", diffLev);

    }



    public static void SetQualityLevel( int settingSettingLevel )

    {

        float sysMem = WELLANOPlatform.GetSystemMemoryMB();

        WELLANOLog.LogImpt("sys memory = " + sysMem.ToString());

        // The stored preference is the mapped level, not the index passed in.
        int RealSettingLevel = WELLANOPlatform.GetMachinePerformanceLevelByIndex(settingSettingLevel);



        QualitySettings.SetQualityLevel( RealSettingLevel, false );

        PlayerPrefs.SetInt( "Game_GraphicsQuality", RealSettingLevel );

    }



    public static void SetShaderLOD( int lod )

    {

        Shader.globalMaximumLOD = lod;

    }



    static void EnableAntialias( bool enable )

    {

        // Mobile platforms never get this filter; both branches are skipped.
        if ( Application.isMobilePlatform ) 

            return ;



        GameObject camera = GameObject.Find("/CamPosCtrl/mainCamera");

        if (camera == null)

			return;

        if ( enable )

        {

            Antialiasing ScriptCameraFilter = camera.GetComponent<Antialiasing>();

            if ( ScriptCameraFilter == null )

            {

                // Added when missing, then pointed at its shaders by name; Shader.Find gives null
                // for a name that is not in the build.
                ScriptCameraFilter = camera.AddComponent<Antialiasing> ();

            }



            ScriptCameraFilter.ssaaShader = Shader.Find( "Hidden/SSAA" );

            ScriptCameraFilter.dlaaShader = Shader.Find( "Hidden/DLAA" );

            ScriptCameraFilter.nfaaShader = Shader.Find( "Hidden/NFAA" );

            ScriptCameraFilter.shaderFXAAPreset2 = Shader.Find( "Hidden/FXAA Preset 2" );

            ScriptCameraFilter.shaderFXAAPreset3 = Shader.Find( "Hidden/FXAA Preset 3" );

            ScriptCameraFilter.shaderFXAAII = Shader.Find( "Hidden/FXAA II" );

            ScriptCameraFilter.mode = UnityStandardAssets.ImageEffects.AAMode.FXAA1PresetB;

        }

        else

        {

            // Disabling leaves the component attached for a later enable.
            Antialiasing ScriptCameraFilter = camera.GetComponent<Antialiasing>();

            if ( ScriptCameraFilter != null )

            {

                ScriptCameraFilter.enabled = false;

            }

        }



    }



    public static void EnableImageBloom( bool enable )

    {

        GameObject camera = GameObject.Find( "/CamPosCtrl/mainCamera" );



        bool lastEnable = false;



        if( camera )

        {

            UnityStandardAssets.ImageEffects.BloomAndFlares comScriptCameraFilterIns = camera.GetComponent<UnityStandardAssets.ImageEffects.BloomAndFlares>();



            if( comScriptCameraFilterIns )

            {

                lastEnable = comScriptCameraFilterIns.enabled;



                // The directional light moves by 0.5 only when bloom actually changes state, so
                // repeating the same call does not dim or brighten it again, and an on/off pair
                // restores the original intensity.
                if( enable )

                {

                    comScriptCameraFilterIns.enabled = true;

                    if (!lastEnable)

                    {

                        GameObject Directionallight = GameObject.Find("/TopDownLevel/Directional light");

                        if (Directionallight != null)

                        {

                            Light light = Directionallight.GetComponent<Light>();

                            light.intensity -= 0.5f;

                        }

                    }

                }

                else

                {

                    comScriptCameraFilterIns.enabled = false;

                    if (lastEnable)

                    {

                        GameObject Directionallight = GameObject.Find("/TopDownLevel/Directional light");

                        if (Directionallight != null)

                        {

                            Light light = Directionallight.GetComponent<Light>();

                            light.intensity += 0.5f;

                        }

                    }

                }

            }



            // Whatever the argument, BloomPro is turned off and the depth texture is dropped when
            // the camera exists.
            BloomPro ScriptBloom = camera.GetComponent<BloomPro>();

            if ( ScriptBloom )

            {

                ScriptBloom.enabled = false;

            }



            Camera usCamera = camera.GetComponent<Camera> ();

            usCamera.depthTextureMode = DepthTextureMode.None;

        }



        // Runs even when the main camera was not found.
        BGUUIDisplayController.RefreshHealthBarCamera (enable);

    }



    public static void EnableImageAntialiasing( bool enable )

    {

        GameObject camera = GameObject.Find("/CamPosCtrl/mainCamera");

        if (camera)

        {

            Antialiasing ScriptCameraFilter = camera.GetComponent<Antialiasing>();



            if(ScriptCameraFilter)

            {

                // Only toggles a component already on the camera; on mobile it is always turned
                // off.
                if( Application.isMobilePlatform || ( enable == false ) )

                {

                    ScriptCameraFilter.enabled = false;

                }

                else

                {

                    ScriptCameraFilter.enabled = true;

                }

            }

        }

    }



    public static void AutoMobileScaleResolution()

    {

        int width = 0, height = 0;

        if (LuaUtil.GetPlatform() == "android")

        {

            // Defaults to 1, the High value, when nothing is saved; any other value gives
            // 1280x720.
            int quality = PlayerPrefs.GetInt(SYSTEM_SETTING_RESOLUTION_MOBILE, 1);

            if (quality == (int)RESOLUTION_MOBILE_QUALITY.High)

            {

                width = 1920;

                height = 1080;

            }

            else

            {

                width = 1280;

                height = 720;

            }

        }

        // Off Android the size stays 0x0, which MobileScaleResolution replaces with 1280x720.
        MobileScaleResolution(width, height);

    }



    public enum RESOLUTION_MOBILE_QUALITY

    {

        High = 1,

        Mid = 2

    }



    /// <summary>
    /// Cached result; 0x0 means no scaling was needed or none has been worked out, and in both
    /// cases the next call works it out again.
    /// </summary>
    static int scaleWidth = 0;

    static int scaleHeight = 0;

    /// <summary>

    /// MobileScaleResolution, width*height = designWidth*designHeight, 保持长宽比，比较高效

    /// </summary>

    public static void MobileScaleResolution(int designWidth, int designHeight, bool force = false)

    {

        if ((scaleWidth == 0 && scaleHeight == 0) || force)

        {

            scaleWidth = 0;

            scaleHeight = 0;



            if (designWidth == 0 || designHeight == 0)

            {

                designWidth = 1280;

                designHeight = 720;

            }



            int resWidth = Screen.width;

            int resHeight = Screen.height;



            float designRatio = (float)designWidth / designHeight;

            float resRatio = (float)resWidth / resHeight;

            // Stretches one side of the design size to the screen's ratio, keeping the other side.
            // Example: 1280x720 on a 2400x1080 screen gives width floor(720 * 2.222) = 1600; on
            // 1440x1080 it gives height floor(1280 / 1.333) = 960.
            if (designRatio < resRatio)

            {

                designWidth = Mathf.FloorToInt(designHeight * resRatio);

            }

            else if (designRatio > resRatio)

            {

                designHeight = Mathf.FloorToInt(designWidth / resRatio);

            }



            float ratio = designWidth / (float)resWidth;

            // Only the width is compared, so a screen already at the design width is left alone
            // and nothing is cached.
            if (ratio != 1.0f)

            {

                scaleWidth = designWidth;

                scaleHeight = designHeight;

            }

        }



        if (scaleWidth > 0 && scaleHeight > 0)

        {

            // Reduce the resolution on mobile devices to gain some performance

            if (scaleWidth % 2 == 0)

            {

                // The flip writes back to the cached width, so repeated calls alternate it: a
                // cached 1600 is applied as 1601, then 1600 on the next call.
                scaleWidth++;

            } else

            {

                scaleWidth--;

            }



            // The third argument requests fullscreen at the new size.
            Screen.SetResolution(scaleWidth, scaleHeight, true);

        }

    }

}
