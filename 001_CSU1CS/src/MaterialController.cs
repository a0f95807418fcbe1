/*
 * Gives the renderers it manages their own copies of their materials when enabled. Callers can
 * then recolour, retexture, swap or fade those copies, and the original materials go back when the
 * component is disabled. CacheMaterials fills renderers and then matInfos, one MaterialInfo per
 * renderer slot in renderer order. Every other change method walks matInfos, so they only have an
 * effect once the cache is built. Timed changes are queued as BaseMaterialPropertyEvent objects
 * that Update advances each frame and drops once done.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MaterialController : MonoBehaviour , IMaterialPropertyController
{
    public bool deepTraversal;
    public bool includeSelf;
    private List<Renderer> renderers = new List<Renderer>();
    private List<MaterialInfo> matInfos = new List<MaterialInfo>();

    /// <summary>
    /// Running timed property changes; OnDisable clears them without calling Finish.
    /// </summary>
    private List<BaseMaterialPropertyEvent> events = new List<BaseMaterialPropertyEvent>();
    /// <summary>
    /// One renderer slot: mat is the working copy installed on the renderer, oriMat the material
    /// found there at cache time, and matIdx its index in renderer.materials.
    /// </summary>
    private class MaterialInfo
    {
        public Material mat;
        public Material oriMat;
        public Renderer renderer;
        public int matIdx;
    }

    private void OnEnable()
    {
        // Pairs with DestroyCacheMaterials in OnDisable: CacheMaterials only appends, so without
        // that clear each re-enable would list the same renderers again.
        CacheMaterials(deepTraversal);
    }

    private void OnDisable()
    {
        DestroyCacheMaterials();
        events.Clear();
    }

    void Update()
    {
        // Walking backwards lets RemoveAt drop a finished event without skipping the next one;
        // Finish runs before the event leaves the list.
        for (int i = events.Count - 1; i >= 0; --i)
        {
            events[i].Update(Time.deltaTime);
            if (events[i].IsDone())
            {
                events[i].Finish();
                events.RemoveAt(i);
                continue;
            }
        }
    }

    public void CacheMaterials(bool deep)
    {
        if (includeSelf)
        {
            var thisRenderer = transform.GetComponent<Renderer>();
            if (thisRenderer != null)
            {
                renderers.Add(thisRenderer);
            }
        }

        if (deep)
        {
            // Depth-first walk of the whole hierarchy with an explicit stack. The root is visited
            // too, so with includeSelf on, the root's renderer is listed twice.
            Stack<Transform> transformStack = new Stack<Transform>();
            transformStack.Push(transform);
            while (transformStack.Count > 0)
            {
                Transform t = transformStack.Pop();
                Renderer renderer = t.GetComponent<Renderer>();
                if (renderer != null)
                {
                    renderers.Add(renderer);
                }

                for (int i = 0; i < t.childCount; ++i)
                {
                    transformStack.Push(t.GetChild(i));
                }
            }
        }
        else
        {
            // Shallow mode looks only at direct children, not grandchildren.
            for (int i = 0; i < transform.childCount; ++i)
            {
                Transform t = transform.GetChild(i);
                Renderer renderer = t.GetComponent<Renderer>();
                if (renderer != null)
                {
                    renderers.Add(renderer);
                }
            }
        }

        for (int i = 0; i < renderers.Count; ++i)
        {
            // The array is edited as a separate copy and assigned back whole, since changing the
            // returned array alone does not change the renderer.
            var mats = renderers[i].materials;
			var tmpMats = new Material[mats.Length];
			mats.CopyTo(tmpMats, 0);
            for (int j = 0; j < mats.Length; ++j)
            {        
                var mat = new MaterialInfo();
                mat.oriMat = mats[j];
                // Each slot gets its own instance, so later SetColor or SetFloat calls write to
                // the copy and never to oriMat.
                mat.mat = Instantiate<Material>(mat.oriMat);
                mat.matIdx = j;
                mat.renderer = renderers[i];
				tmpMats[j] = mat.mat;
                matInfos.Add(mat);
            }
			renderers[i].materials = tmpMats;
        }
    }

    public void DestroyCacheMaterials()
    {
        // Runs in reverse so RemoveAt keeps the remaining indices valid. Each entry puts oriMat
        // back into its slot only if matIdx is still inside the renderer's current array. An
        // exception on one entry is logged and the loop moves on; the final Clear empties both
        // lists either way.
        for (int i = matInfos.Count - 1; i >= 0; --i)
        {
            try
            {
                Destroy(matInfos[i].mat);
                var mats = matInfos[i].renderer.materials;
                if(matInfos[i].matIdx >= 0 && matInfos[i].matIdx < mats.Length)
                {                
                    mats[matInfos[i].matIdx] = matInfos[i].oriMat;
                    matInfos[i].renderer.materials = mats;
                }
                matInfos[i].renderer = null;
                matInfos[i].mat = null;
                matInfos[i].oriMat = null;
                matInfos.RemoveAt(i);
            }
            catch (Exception e)
            {
                WELLANOLogBase.LogErr(e.ToString());
            }
        }

        matInfos.Clear();
        renderers.Clear();
    }

    /// <summary>
    /// Sets _Color on every copy, so the alpha of the given colour replaces each material's alpha
    /// as well.
    /// </summary>
    public void ChangeColor(Color color)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            matInfos[i].mat.SetColor("_Color", color); 
        }
    }

    public void ChangeStandardColor(float alpha)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            StandardShaderController.SetAlpha(matInfos[i].mat, alpha); 
        }
    }


    public void ChangeMainAlpha(float alpha)
    {
        ChangeStandardColor(alpha);
    }

    /// <summary>
    /// Keeps each material's own RGB and only overwrites alpha: _Color (1, 0.5, 0, 1) with alpha
    /// 0.3 becomes (1, 0.5, 0, 0.3).
    /// </summary>
    public void ChangeAlpha(float alpha)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            Color color = matInfos[i].mat.GetColor("_Color");
            color.a = alpha;
            matInfos[i].mat.SetColor("_Color", color);
        }
    }

    public void ChangeMainTexture(Texture2D tex)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            matInfos[i].mat.SetTexture("_MainTex", tex);
        }
    }

    /// <summary>
    /// Replaces every working copy with a fresh instance of its original, discarding all colour,
    /// texture and float changes. Each renderer must still hold at least matIdx + 1 materials.
    /// </summary>
    public void Reset()
    {       
        for (int i = matInfos.Count - 1; i >= 0; --i)
        {
            Destroy(matInfos[i].mat);        
            matInfos[i].mat = Instantiate<Material>(matInfos[i].oriMat);
            var mats = matInfos[i].renderer.materials;
            mats[matInfos[i].matIdx] = matInfos[i].mat;
            matInfos[i].renderer.materials = mats;
        }
    }

    /// <summary>
    /// Appends the extension only when absent: "Rock" becomes "Rock.mat", and "Rock.mat" stays as
    /// it is.
    /// </summary>
    string GetValidMaterialName(string matName)
    {
        if (!matName.EndsWith(".mat"))
        {
            matName += ".mat";
        }
        return matName;
    }

	/// <summary>
	/// All checks run before anything changes, so a null array, one longer than matInfos, or any
	/// null element leaves every slot as it was. Element i goes to the i-th cached slot in flat
	/// order. If renderer A holds two materials and B one, matInfos is A[0], A[1], B[0], and
	/// passing two materials changes only A.
	/// </summary>
	public void ChangeMaterial(Material[] needSetMats)
	{
		if (needSetMats == null) {
			WELLANOLogBase.LogErr("MaterialController:ChangeMaterial Fail. GameObject.name:" + this.name);
			return;
		} else if (needSetMats.Length > matInfos.Count) {
			WELLANOLogBase.LogErr("MaterialController:ChangeMaterial Fail. Can not set materials array because matsarray count more than source matsarray count:" + this.name);
			return;
		} else {
			for (int i = 0; i < needSetMats.Length; ++i) {
				if(needSetMats[i] == null) {
					WELLANOLogBase.LogErr("MaterialController:ChangeMaterial Fail. Material index:" + i);
					return;
				}
			}
		}

		for (int i = 0; i < needSetMats.Length; ++i)
		{
			Destroy(matInfos[i].mat);
			var mat = UnityEngine.Object.Instantiate<Material>(needSetMats[i]);
			matInfos[i].mat = mat;
			var mats = matInfos[i].renderer.materials;
			mats[matInfos[i].matIdx] = mat;
			matInfos[i].renderer.materials = mats;
			// Reads the slot back so mat refers to whatever the renderer now holds rather than the
			// object just created.
			matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
		}
	}

    public void ChangeMaterial(string matName)
    {
        matName = GetValidMaterialName(matName);
        // The material is loaded once through the pool manager and each slot gets its own instance
        // of it; a failed load logs and changes nothing.
        var baseMat = BGObjectPoolManager.Instance.InstantiateObject(matName, false) as Material;
        if (baseMat == null)
        {
            WELLANOLogBase.LogErr("MaterialController:ChangeMaterial Fail. Can't find material:" + matName);
            return;
        }

        for (int i = 0; i < matInfos.Count; ++i)
        {
            Destroy(matInfos[i].mat);
            var mat = UnityEngine.Object.Instantiate<Material>(baseMat);
            matInfos[i].mat = mat;
            var mats = matInfos[i].renderer.materials;
            mats[matInfos[i].matIdx] = mat;
            matInfos[i].renderer.materials = mats;
            matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
        }
    }

    /// <summary>
    /// Like ChangeMaterial(string), but each new instance takes the main, bump and emission
    /// textures of its slot's original material. Where the original has no texture, the new
    /// material keeps its own.
    /// </summary>
    public void ChangeStandardMaterial(string matName)
    {
        matName = GetValidMaterialName(matName);
        var baseMat = BGObjectPoolManager.Instance.InstantiateObject(matName, false) as Material;
        if (baseMat == null)
        {
            WELLANOLogBase.LogErr("MaterialController:ChangeMaterial Fail. Can't find material:" + matName);
            return;
        }

        for (int i = 0; i < matInfos.Count; ++i)
        {
			Destroy(matInfos[i].mat);
            var mat = UnityEngine.Object.Instantiate<Material>(baseMat);
            matInfos[i].mat = mat;
            {
                Texture mainTex = matInfos[i].oriMat.GetTexture(ShaderConst._MainTex);
                Texture bumpTex = matInfos[i].oriMat.GetTexture(ShaderConst._BumpMap);
                Texture emissionTex = matInfos[i].oriMat.GetTexture(ShaderConst._EmissionMap);
                if (mainTex != null)
                {
                    matInfos[i].mat.SetTexture(ShaderConst._MainTex, mainTex);
                }
                if (bumpTex != null)
                {
                    matInfos[i].mat.SetTexture(ShaderConst._BumpMap, bumpTex);
                }
                if (emissionTex != null)
                {
                    matInfos[i].mat.SetTexture(ShaderConst._EmissionMap, emissionTex);
                }
            }
            var mats = matInfos[i].renderer.materials;
            mats[matInfos[i].matIdx] = mat;
            matInfos[i].renderer.materials = mats;
            matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
        }
    }

    public void EnableTransparent()
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            StandardShaderController.SetupMaterialWithBlendMode(matInfos[i].mat, BlendMode.Transparent);
        }
    }

    public void DisableTransparent()
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            StandardShaderController.SetupMaterialWithBlendMode(matInfos[i].mat, BlendMode.Opaque);
        }
    }

    /// <summary>
    /// Sets the float on each working copy, then compares instance IDs. If the slot now holds a
    /// different material, the copy is put back so the change is visible.
    /// </summary>
    public void SetMaterialPropertyFloat(int property, float value)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            matInfos[i].mat.SetFloat(property, value); 
            var tmpM = matInfos[i].renderer.materials;
            if(tmpM[matInfos[i].matIdx].GetInstanceID() != matInfos[i].mat.GetInstanceID())
            {
                tmpM[matInfos[i].matIdx] = matInfos[i].mat; 
                matInfos[i].renderer.materials = tmpM;
                matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
            }
        }

    }

    /// <summary>
    /// String-keyed twin of the int overload above, with the same write-back check.
    /// </summary>
    public void SetMaterialPropertyFloat(string property, float value)
    {
        for (int i = 0; i < matInfos.Count; ++i)
        {
            matInfos[i].mat.SetFloat(property, value);
            var tmpM = matInfos[i].renderer.materials;
            if(tmpM[matInfos[i].matIdx].GetInstanceID() != matInfos[i].mat.GetInstanceID())
            {
                tmpM[matInfos[i].matIdx] = matInfos[i].mat; 
                matInfos[i].renderer.materials = tmpM;
                matInfos[i].mat = matInfos[i].renderer.materials[matInfos[i].matIdx];
            }
        }
    }

    /// <summary>
    /// Queues a timed change that Update advances each frame until IsDone; type is passed on
    /// unchanged.
    /// </summary>
    public void TriggerPropertyLerpEvent(string property, float startValue, float endValue, float duration, int type)
    {
        BaseMaterialPropertyEvent evt = new LerpMaterialPerpertyEvent(this, property, startValue, endValue, duration, type);
        events.Add(evt);
    }

    public void TriggerAlphaLerpEvent(float startValue, float endValue, float duration, int type)
    {
        // Switches every copy to the Transparent blend mode before the fade starts; nothing here
        // switches it back when the event ends.
        EnableTransparent();
        LerpMaterialAlphaEvent evt = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
        events.Add(evt);
    }

    /// <summary>
    /// Lowest _Color alpha among the original materials, never above 1: alphas 0.8 and 0.5 give
    /// 0.5, and an empty cache gives 1.
    /// </summary>
    float GetOriginMatAlpha()
    {
        float minMatAlpha = 1.0f;
        for (int i = 0; i < matInfos.Count; ++i)
        {
           Color color = matInfos[i].oriMat.GetColor("_Color");
           if(minMatAlpha > color.a)
                minMatAlpha = color.a;           
        }
        return minMatAlpha;
    }

    /// <summary>
    /// Fades between zero and the originals' lowest alpha. Fading out runs from that alpha to 0 and
    /// fading in from 0 up to it, e.g. 0.5 → 0 or 0 → 0.5.
    /// </summary>
    public void TriggerAlphaLerpWithOriginNoeepTraversal(bool isFadeOut, float duration, int type)
    {
        EnableTransparent();
        float startValue = 0;
        float endValue = 1;
        if(isFadeOut)
        {
           startValue = GetOriginMatAlpha();
           endValue = 0.0f;
        }
        else
        {
           endValue = GetOriginMatAlpha(); 
           startValue = 0.0f;  
        }

        LerpMaterialAlphaEvent evt = new LerpMaterialAlphaEvent(this, startValue, endValue, duration, type);
        events.Add(evt);
    }
}
