/*
 * Adds a planar shadow material to every SkinnedMeshRenderer under this object while a static
 * switch is on, and removes it when the switch is off. Init gathers the renderers, the scene env
 * config, the first directional light and the pooled shadow material, and fills the material's
 * shader parameters. It returns false until all of these exist, and Update does nothing before
 * Init succeeds. Update compares the static usePlanarShadow flag, which SetPlanarShadowState sets
 * for all instances, with this instance's isUsingPlanarShadow. CleanData runs on disable and
 * resets instance and static state, so Init must run again afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using GSEnv;

public class GSNonCombatUnitShadowCtrl : MonoBehaviour {

	// 平面阴影
	[NoToLua]
	private SkinnedMeshRenderer[] skinnedMeshRenderers;
	[NoToLua]
	private string planarShadowMatPath = "Material/PlanarShadow.mat";
	[NoToLua]
	private Material planarShadowMaterial;
	[NoToLua]
	private static GSSceneEnvConfig gsSceneEnvConfig;
	[NoToLua]
	private static float shadowInvLen = 7.68f;
	/// <summary>
	/// Shared by all instances. Init overwrites w and then copies the vector into its own material.
	/// </summary>
	[NoToLua]
	private static Vector4 shadowPlane = new Vector4(0,1,0,-10086);
	[NoToLua]
	private static Transform mainDirectionalLight;
	[NoToLua]
	private bool isUsingPlanarShadow = false;
	private bool initOver = false;
	private Vector3 unitTargetPos = new  Vector3(0, -10086, 0);
	private static bool usePlanarShadow = false;

	public static void SetPlanarShadowState(bool _usePlanarShadow)
	{
		usePlanarShadow = _usePlanarShadow;
	}

	public bool Init(Vector3 _unitTargetPos)
	{
		unitTargetPos = _unitTargetPos;
		skinnedMeshRenderers = this.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
		if(skinnedMeshRenderers == null)
		{
			return false;
		}

		if(gsSceneEnvConfig == null)
		{
			GameObject go = GameObject.Find("GSEnvConfig");
			if(go != null)
			{
				gsSceneEnvConfig = go.GetComponent<GSSceneEnvConfig>();
				if(gsSceneEnvConfig == null)
				{
					return false;
				}			
			}
			else
			{
				return false;
			}
			
		}
		// The config's planarShadowInfo supplies the fade parameters and color below, so Init
		// waits until the config reports itself initialised. A false return lets the caller retry
		// later.
		if(!gsSceneEnvConfig.initOver)
		{
			return false;
		}
		if(mainDirectionalLight == null)
		{
			Light[] lights = Light.GetLights(LightType.Directional, 0);
			if(lights == null || lights.Length == 0)
			{
				return false;
			}
			// Takes the first directional light that is returned. It is stored statically, so
			// later instances skip this search.
			mainDirectionalLight = lights[0].transform;
		}


		if(planarShadowMaterial == null)
		{
			// The material is loaded once per instance, but the parameters below are set again on
			// every successful Init.
			planarShadowMaterial = BGObjectPoolManager.Instance.InstantiateObject(planarShadowMatPath) as Material;
		}
		planarShadowMaterial.SetVector(ShaderConst._ShadowProjDir, mainDirectionalLight.forward);
		// The plane sits 1 unit above the target's y. For example, a target y of 2 gives w = 3.
		shadowPlane.w = unitTargetPos.y + 1.0f;
		planarShadowMaterial.SetVector(ShaderConst._ShadowPlane, shadowPlane);
		planarShadowMaterial.SetFloat(ShaderConst._ShadowInvLen, shadowInvLen);
		planarShadowMaterial.SetVector(ShaderConst._ShadowFadeParams, gsSceneEnvConfig.planarShadowInfo.nonBattleUnit_ShadowFadeParams);
		planarShadowMaterial.SetVector(ShaderConst._ShadowColor, gsSceneEnvConfig.planarShadowInfo.plannarShadowColor);
		planarShadowMaterial.DisableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
		planarShadowMaterial.EnableKeyword("WELLANO_FADE_SHADOW");
		initOver = true;
		return true;
	}
	
	
	
	public void CleanData()
	{
		// Strips the material first, while the renderers and the material are still set, because
		// DisablePlanarShadow returns early once either is null.
		DisablePlanarShadow();
		this.skinnedMeshRenderers = null;

		BGObjectPoolManager.Instance.Destroy(planarShadowMaterial);
		this.planarShadowMaterial = null;
		// The static caches are cleared too, so the next Init of every instance looks them up
		// again.
		gsSceneEnvConfig = null;

		mainDirectionalLight = null;
		isUsingPlanarShadow = false;
		initOver = false;
		unitTargetPos = new  Vector3(0, -10086, 0);
	}
	
	[NoToLua]
	void OnDisable()
	{
		CleanData();
	}
	
	[NoToLua]
	void OnDestroy()
	{
		BGObjectPoolManager.Instance.Destroy(planarShadowMaterial);
	}




	/*********************************平面阴影***************************************/
	[NoToLua]
	void EnablePlanarShadow()
	{
		//先检查材质是否被加载
		if (skinnedMeshRenderers == null) 
		{
			return;
		}
		if (planarShadowMaterial == null) 
		{
			return;
		}
		for (int i = 0; i < skinnedMeshRenderers.Length; i++) 
		{
			SkinnedMeshRenderer mr = skinnedMeshRenderers [i];
			// The check compares shader names, so any material that uses the shadow shader counts
			// as already added.
			Material[] mts = mr.materials;
			bool needReSetMt = false;
			bool alreadyHaveMt = false;
			for (int j = 0; j < mts.Length; j++) 
			{
				if (mts [j].shader.name == planarShadowMaterial.shader.name) 
				{
					alreadyHaveMt = true;
				}
			}

			if (!alreadyHaveMt) 
			{
				// Appends the shadow material as one extra last slot. The array is written back
				// only in that case.
				int arrayLen = mts.Length + 1;
				Material[] newMts = new Material[arrayLen];
				mts.CopyTo (newMts, 0);
				newMts [arrayLen - 1] = planarShadowMaterial;
				mts = newMts;
				needReSetMt = true;
			}


			if (needReSetMt) 
			{
				mr.materials = mts;
			}


		}

		isUsingPlanarShadow = true;		
	}


	[NoToLua]
	void DisablePlanarShadow()
	{
		if(skinnedMeshRenderers == null)
		{
			return;
		}
		if(planarShadowMaterial == null)
		{
			return;
		}
		for(int i = 0; i < this.skinnedMeshRenderers.Length; i++)
		{
			SkinnedMeshRenderer mr = this.skinnedMeshRenderers[i];
			Material[] mts = mr.materials;
			// Assumes at most one shadow material; a renderer without one is left as it is.
			int newArrLen = mts.Length - 1;
			Material[] newMts = new Material[newArrLen];
			int k = 0;
			for (int j = 0; j < mts.Length; j++) 
			{
				if (mts [j].shader.name != planarShadowMaterial.shader.name) 
				{
					// Finding more non-shadow materials than slots means no shadow material was
					// present. newMts is then dropped and the renderer is left as it is.
					if(k >= newArrLen)
					{
						newMts = null;
						break;
					}
					newMts [k++] = mts [j];
				}
			}

			if (newMts != null)
				mr.sharedMaterials = newMts;

		}

		isUsingPlanarShadow = false;
	}
	
	


	[NoToLua]
	void Update () 
	{
		if(!initOver)
		{
			return;
		}

		// Only a change in state triggers work, so enabling or disabling runs once per change of
		// the static flag rather than every frame.
		if(usePlanarShadow)
		{
			if(!isUsingPlanarShadow)
			{
				EnablePlanarShadow();
			}			
		}
		else
		{
			if (isUsingPlanarShadow) 
			{
				DisablePlanarShadow();
			}
		}


	}
}
