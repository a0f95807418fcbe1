/*
 * Switches between realtime light shadows and cached shadow maps. UseShadowMapCache sets one cache
 * entry's light matrix, texture and encoding values as global shader values. EnableStaticShadowMap
 * turns the _GS_ESM keyword on and sets the directional lights' shadows to None. It records each
 * light's earlier mode in a static dictionary, so turning it off restores that mode.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class GSShadowMapCacheCtrl : MonoBehaviour {

	[System.Serializable]
	public class StaticShadowMap{
		public float esmC = 80f;
		public Texture2D shadowMap = null;
		public Matrix4x4 worldToLightMat;
		public bool encodeRGBA = false;
		public bool capture;
		public bool use;
	}

	public float shadowIntensity = 1.0f;
	public StaticShadowMap[] shadowMapCaches;

	private static Dictionary<Light, LightShadows> lightShadowCache = new Dictionary<Light, LightShadows>(); 

	public void UseShadowMapCache(int index){
		if(index < 0 || index >= shadowMapCaches.Length){
			GSEnv.GSEnvUtil.LogImpt("UseShadowMapCache fail index invalid!");
			return;
		}

		StaticShadowMap sm = shadowMapCaches[index];

		Shader.SetGlobalMatrix("_GSLightMatrix", sm.worldToLightMat);
		// A null texture leaves whatever map was set globally before.
		if(sm.shadowMap != null){
			Shader.SetGlobalTexture("_GSShadowMapTex", sm.shadowMap);
		}

		Shader.SetGlobalFloat("_GSMaxShadowIntensity", shadowIntensity);
		Shader.SetGlobalFloat("_GSEncodeDepth", sm.encodeRGBA ? 1f : 0f);
		Shader.SetGlobalFloat("_GS_ESM_C", sm.esmC);//80f
	}

	public static void EnableStaticShadowMap(bool enable){
		if(enable){
			Shader.EnableKeyword("_GS_ESM");
			Light[] lights = Light.GetLights(LightType.Directional, 
							LayerMask.NameToLayer("Default"));

			foreach (Light light in lights)
			{
				// Only the first recorded mode is kept, so enabling twice does not replace the
				// saved original with None.
				if(!lightShadowCache.ContainsKey(light)){
					lightShadowCache.Add(light, light.shadows);
				}
				light.shadows = LightShadows.None;
			}
		}else{
			Shader.DisableKeyword("_GS_ESM");
			// Lights that have since been destroyed are skipped, and entries stay in the
			// dictionary after they are restored.
			foreach(KeyValuePair<Light, LightShadows> pair in lightShadowCache){
				if(pair.Key != null){
					pair.Key.shadows = pair.Value;
				}								
			}
		}
	}
}
