/*
 * Replaces every material on the first SkinnedMeshRenderer under this object with pooled copies of
 * a material path, carrying over the main, bump and emission textures. Disabling the component
 * puts the originals back. The originals are captured on the first successful InitData, and the
 * created materials go back to the pool before each change and on release.
 */
using UnityEngine;

public class UIModelChangeMaterial : MonoBehaviour 
{
    private Transform mUnitTrans = null;
    private SkinnedMeshRenderer mRender = null;

    private Material[] mOldMtrls = null;
    private Material[] mNewMtrls = null;

    public void ChangeMaterial(string newMtrlPath)
    {
        // Returns the previous replacement set to the pool first, so at most one set is held.
        DetoryNewMaterials();

        if (!InitData()) { return; }

        // One new material per original slot keeps the submesh order.
        mNewMtrls = new Material[mOldMtrls.Length];
        for (int i = 0; i < mOldMtrls.Length; i++)
        {
            var mainTex = mOldMtrls[i].GetTexture(ShaderConst._MainTex);
            var bumpMap = mOldMtrls[i].GetTexture(ShaderConst._BumpMap);
            var emissionMap = mOldMtrls[i].GetTexture(ShaderConst._EmissionMap);

            Material newMaterial = (Material)BGObjectPoolManager.Instance.InstantiateObject(newMtrlPath);
            newMaterial.SetTexture(ShaderConst._MainTex, mainTex);
            newMaterial.SetTexture(ShaderConst._BumpMap, bumpMap);
            newMaterial.SetTexture(ShaderConst._EmissionMap, emissionMap);

            mNewMtrls[i] = newMaterial;
        }

        mRender.materials = mNewMtrls;
    }

    private bool InitData()
    {
        if (null == mUnitTrans)
        {
            mUnitTrans = transform;
        }

        if (null == mRender)
        {
            mRender = mUnitTrans.GetComponentInChildren<SkinnedMeshRenderer>();
            if (null == mRender)
            {
                WELLANOLogBase.LogErr("UIModelChangeMaterial InitData false, mUnitTrans:  " + mUnitTrans.gameObject.name + " not have SkinnedMeshRenderer component");
                return false;
            }

            // Reading materials yields this renderer's own instances; ReleaseData puts these back.
            mOldMtrls = mRender.materials;
        }

        return true;
    }

    private void ReleaseData()
    {
        if (null != mRender)
        {
            mRender.materials = mOldMtrls;
        }

        DetoryNewMaterials();

        // Clearing the renderer makes the next ChangeMaterial, after the object is enabled again,
        // capture the then-current materials as the originals.
        mRender = null;
        mUnitTrans = null;
    }

    private void DetoryNewMaterials()
    {
        if (mNewMtrls != null)
        {
            for (int i = 0; i < mNewMtrls.Length; i++)
            {
                BGObjectPoolManager.Instance.Destroy(mNewMtrls[i]);
            }
            mNewMtrls = null;
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }

    void OnDisable()
    {
        ReleaseData();
    }
}
