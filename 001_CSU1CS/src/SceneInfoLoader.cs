using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lighting of the battle scenes as units use it: InitScene reads a loaded scene's main
/// directional light and ambient colour and keeps them under the scene's name; the current battle
/// scene's values give the units' ambient colour, the planar shadow direction and colour.
/// disableSetting leaves RenderSettings to the scene environment config.
/// </summary>
public class SceneInfoLoader : MonoBehaviour
{
    class SceneInfo
    {
        public Color ambient = new Color(0.5f, 0.5f, 0.5f, 1f);
        public Vector4 mainLightDir = new Vector4(0f, -1f, 0f, 0f);
        public Color planarShadowColor = new Color(0f, 0f, 0f, 0.5f);
    }

    public static bool disableSetting = false;

    static Dictionary<string, SceneInfo> s_sceneInfos = new Dictionary<string, SceneInfo>();
    static SceneInfo s_curInfo = new SceneInfo();
    static int s_sceneEffectQuality = (int)CUnitQualityDegree.Middle;

    public void InitScene(string sceneName)
    {
        SceneInfo info = new SceneInfo();
        Light[] lights = FindObjectsOfType<Light>();
        for (int i = 0; i < lights.Length; ++i)
        {
            if (lights[i].type == LightType.Directional)
            {
                Vector3 dir = lights[i].transform.forward;
                info.mainLightDir = new Vector4(dir.x, dir.y, dir.z, 0f);
                break;
            }
        }
        info.ambient = RenderSettings.ambientLight;
        s_sceneInfos[sceneName] = info;
        s_curInfo = info;
    }

    /// <summary>
    /// Uses the values kept for the scene, when it was initialized before.
    /// </summary>
    public static void LoadStaticSceneInfo(string sceneName)
    {
        SetCurrentBattleScene(sceneName);
    }

    public static void SetCurrentBattleScene(string sceneName)
    {
        SceneInfo info;
        if (sceneName != null && s_sceneInfos.TryGetValue(sceneName, out info))
        {
            s_curInfo = info;
            if (!disableSetting)
            {
                RenderSettings.ambientLight = info.ambient;
            }
        }
    }

    public static Color GetBakedUnitAmbient()
    {
        return s_curInfo.ambient;
    }

    public static Vector4 GetMainLightDir()
    {
        return s_curInfo.mainLightDir;
    }

    public static Color GetPlanarShadowColor()
    {
        return s_curInfo.planarShadowColor;
    }

    /// <summary>
    /// color is "r,g,b" or "r,g,b,a" in 0..255.
    /// </summary>
    public static void SetAmbientColor(string color)
    {
        if (string.IsNullOrEmpty(color))
        {
            return;
        }
        string[] parts = color.Split(',');
        float[] c = new float[] { 0f, 0f, 0f, 255f };
        for (int i = 0; i < parts.Length && i < 4; ++i)
        {
            float.TryParse(parts[i], out c[i]);
        }
        s_curInfo.ambient = new Color(c[0] / 255f, c[1] / 255f, c[2] / 255f, c[3] / 255f);
        if (!disableSetting)
        {
            RenderSettings.ambientLight = s_curInfo.ambient;
        }
    }

    /// <summary>
    /// Scene effects (U1SceneObj) are shown at qualities better than UltraLow.
    /// </summary>
    public static void SetSceneEffect(int quality)
    {
        s_sceneEffectQuality = quality;
        bool visible = SceneEffectVisible();
        for (int i = 0; i < U1SceneObj.s_sceneEfxs.Count; ++i)
        {
            U1SceneObj.s_sceneEfxs[i].SetVisible(visible);
        }
    }

    public static bool SceneEffectVisible()
    {
        return s_sceneEffectQuality < (int)CUnitQualityDegree.UltraLow;
    }

    /// <summary>
    /// Takes the normal maps off the materials under root (scenes drawn without them).
    /// </summary>
    public static void RemoveSceneNormalMap(GameObject root)
    {
        Renderer[] renderers = root.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            Material[] mats = renderers[i].sharedMaterials;
            for (int j = 0; j < mats.Length; ++j)
            {
                if (mats[j] != null && mats[j].HasProperty(ShaderConst._BumpMap))
                {
                    mats[j].SetTexture(ShaderConst._BumpMap, null);
                }
            }
        }
    }
}
