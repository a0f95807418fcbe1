/*
 * This gives a character mesh an invisibility look. It swaps in an "Invisible" material through
 * the data controller and, on each OnUpdate, eases two shader floats, invisible alpha and rim
 * light intensity, toward target values. OnInvisibilityChange maps state IDs to EnterInvisible,
 * EnterAntiInvisible or EnterNormal, which set the targets and the shadow casting mode.
 * EnableMaterial swaps the material in once, and DisableMaterial reverts it once a return to
 * normal has finished fading. Init loads per-display-type settings, and SetCurInvisibleMat chooses
 * which of two material paths and texture masks the swap uses.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class BGCUInvisibilityEfxRenderer : BGCUCompElement
{
    /// <summary>
    /// 反隐
    /// </summary>
    public const int STATE_ANTI_INVISIBLE = 1;
    /// <summary>
    /// 变黑/隐身
    /// </summary>
    public const int STATE_INVISIBLE = 2;
    /// <summary>
    /// 正常
    /// </summary>
    public const int STATE_NORMAL = 3;

    bool mMatEnabled;
    private BGCUDataController dataCtrl;
    Renderer mSkinRender;

    /// <summary>
    /// Tuning per display type. The boost values are the peak reached on anti-invisible, and the
    /// visibleState values are what the effect settles to once the rim reaches the boost.
    /// </summary>
    private struct Settings
    {
        public float bornTime;            //隐身buff生成用时
        public float visibleStateRim;
        public float visibleStateAlpha;
        public float boostRim;
        public float boostAlpha;
        public Color rimColor;
    }
    /// <summary>
    /// This stays all zero until Init fills it, so the constructor sets mBornTimer to 0 and
    /// overwrites the field initializer of 2.
    /// </summary>
    Settings mSettings = new Settings();
    float mInvisibleAlpha;
    float mTargetAlpha = 0.2f;

    float mRimLightInten = 0.9f;
    float mTargetRimLightInten = 0.9f;

    float mBornTimer = 2;

    bool mWillDisableMat;

    BGCUInvisibleDisplayType mDisplayType;
    Texture mOriginMainTex;
    Texture mOriginBumpTex;
    Texture mOriginEmissionTex;
    const string MAT_INVISIBLE_PATH = "Material/efx/mat_invisible.mat";

    string[] mMatInvisblePath = new string[]{
        MAT_INVISIBLE_PATH,
        "FX/Materials/yixing_invisible/empty.mat",
    };
    int mCurMatIdx = 0;
    bool mDisableChangeMatProperty = false;
    /// <summary>
    /// This bit set is passed to ChangeMaterial. Init and SetCurInvisibleMat reset it to match the
    /// current material index.
    /// </summary>
    int mCurTextureMask = 1 | 2 | 4 | 8 | 16;

    public BGCUInvisibilityEfxRenderer(BGCUCompCache compCache) : base(compCache)
    {
        mBornTimer = mSettings.bornTime;
        dataCtrl = compCache.CDataController;
    }

    public void SetCompCache(BGCUCompCache _compCache)
    {
        compCache = _compCache;
        mBornTimer = mSettings.bornTime;
        dataCtrl = compCache.CDataController;
    }

    // Use this for initialization
    void Awake()
    {
        Init(mDisplayType);
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public override void OnEnable()
    {
        Init(mDisplayType);
    }

    public override void OnDisable()
    {
    }

    [NoToLua]
    public void Init(BGCUInvisibleDisplayType displayType)
    {
        mDisplayType = displayType;
        mMatEnabled = false;
        mCurMatIdx = 0;
        mDisableChangeMatProperty = false;
        mCurTextureMask = 1 | 2 | 4 | 8 | 16;

        // Display types other than the two fades keep whatever settings were there before.
        if (displayType == BGCUInvisibleDisplayType.FadeOriginal)
        {
            mSettings.bornTime = 0;
            mSettings.visibleStateRim = 0;
            mSettings.visibleStateAlpha = 1;
            mSettings.boostRim = 1;
            mSettings.boostAlpha = 0.2f;
            mSettings.rimColor = Color.white;

            mRimLightInten = 0f;
            mInvisibleAlpha = 1f;
        }
        else if (displayType == BGCUInvisibleDisplayType.FadeWithMask)
        {
            mSettings.bornTime = 0;
            mSettings.visibleStateRim = 4.5f;
            mSettings.visibleStateAlpha = 0.3f;
            mSettings.boostRim = 4.5f;
            mSettings.boostAlpha = 0.95f;
            mSettings.rimColor = new Color(0.16862746f, 0.38039216f, 0.72156864f);

            mRimLightInten = 0.0f;
            mInvisibleAlpha = 1f;
        }

        mBornTimer = mSettings.bornTime;
    }

    [NoToLua]
    public void OnInvisibilityChange(int stateID)
    {
        // The opaque display type ignores every state change here.
        if (mDisplayType == BGCUInvisibleDisplayType.QpaqueRiginal)
        {
            return;
        }

        if (stateID == STATE_INVISIBLE)
        {
            EnterInvisible();
        }
        else if (stateID == STATE_ANTI_INVISIBLE)
        {
            EnterAntiInvisible();
        }
        else if (stateID == STATE_NORMAL)
        {
            EnterNormal();
        }
    }

    [NoToLua]
    public void EnterInvisible()
    {
        // A zero timer means OnUpdate starts fading at once instead of holding full alpha.
        mBornTimer = 0;
        mWillDisableMat = false;
        // EnableMaterial resets current alpha and rim to 0 on first enable, so the fade to 0.1
        // starts from 0.
        EnableMaterial();

        if (mSkinRender) mSkinRender.shadowCastingMode = ShadowCastingMode.Off;

        mTargetAlpha = 0.1f;
        mTargetRimLightInten = 0f;
    }

    [NoToLua]
    public void EnterAntiInvisible()
    {
        mWillDisableMat = false;
        EnableMaterial();
        // OnUpdate later lowers these to the visibleState values once the rim nears boostRim.
        mTargetAlpha = mSettings.boostAlpha;
        mTargetRimLightInten = mSettings.boostRim;

        if (mSkinRender) mSkinRender.shadowCastingMode = ShadowCastingMode.On;
    }

    [NoToLua]
    public void EnterNormal()
    {
        // If the material was never swapped in, the mesh already looks normal and nothing needs
        // fading.
        if (!mMatEnabled)
            return;

        EnableMaterial();

        // The swap is reverted only after alpha reaches 1 and rim reaches 0, within 0.05 of each.
        mWillDisableMat = true;
        mTargetAlpha = 1f;
        mTargetRimLightInten = 0f;

        if (mSkinRender) mSkinRender.shadowCastingMode = ShadowCastingMode.On;
    }

    void EnableMaterial()
    {
        // This acts only once per enabled period, so repeated calls are no-ops until
        // DisableMaterial runs.
        if (!mMatEnabled)
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }

            mSkinRender = dataCtrl.MeshRenderer;
            // Returning before mMatEnabled is set means a later call tries again.
            if (mSkinRender == null)
                return;

            // The same tag and number are passed to RevertChangeMaterial, so the revert matches
            // this change.
            dataCtrl.ChangeMaterial("Invisible", mMatInvisblePath[mCurMatIdx], mCurTextureMask, true, -10086);
            // With material index 1 this flag is set, and shader floats and colors are left
            // untouched.
            if (!mDisableChangeMatProperty)
            {
                dataCtrl.SetMaterialFloat(ShaderConst._InvisibleAlpha, 0f);
                dataCtrl.SetMaterialFloat(ShaderConst._RimLightInten, 0f);
                dataCtrl.ChangeColor("Invisible", ShaderConst._SpecColor, mSettings.rimColor);

                dataCtrl.MeshRenderer.material.renderQueue = -1;
            }

            mInvisibleAlpha = 0f;
            mRimLightInten = 0f;
            if (compCache.FadeInCom)
            {
                compCache.FadeInCom.RefreshProperty(mTargetAlpha, mTargetRimLightInten);
            }

            mMatEnabled = true;
        }
    }
    /// <summary>
    /// This does nothing unless the material is swapped in, so reverting twice is harmless.
    /// </summary>
    void DisableMaterial()
    {
        if (mMatEnabled)
        {
            dataCtrl.RevertChangeMaterial("Invisible", -10086);
            mMatEnabled = false;
        }
    }

    public override void OnUpdate()
    {
        if (mMatEnabled)
        {
            float dt = Time.deltaTime;
            float curInvisAlpha = mInvisibleAlpha, curRimLight = mRimLightInten;
            // While the born timer runs, alpha is held at 1 and rim at 0. Both display types set
            // bornTime to 0, so this is normally skipped.
            if (mBornTimer > 0)
            {
                mBornTimer -= dt;
                curInvisAlpha = 1f;
                curRimLight = 0f;
            }
            else
            {
                // For example, with FadeWithMask the rim moves at least 4.5 × 1.3 = 5.85 per
                // second.
                float rimSpeed = mSettings.boostRim * 1.3f;
                // Alpha moves at a minimum of 3 per second while a positive rim target is set (the
                // anti-invisible boost) and 1 per second otherwise.
                if (mTargetRimLightInten > 0)
                {
                    curInvisAlpha = ValueMoveTo(mInvisibleAlpha, mTargetAlpha, 3f, dt);
                    curRimLight = ValueMoveTo(mRimLightInten, mTargetRimLightInten, rimSpeed, dt);
                }
                else
                {
                    curInvisAlpha = ValueMoveTo(mInvisibleAlpha, mTargetAlpha, 1f, dt);
                    curRimLight = ValueMoveTo(mRimLightInten, mTargetRimLightInten, rimSpeed, dt);
                }

                // For FadeOriginal, once the rim reaches about 1 the targets switch to rim 0 and
                // alpha 1, and the positive-target check stops this from firing again. For
                // FadeWithMask the rim stays at 4.5 while alpha goes from 0.95 to 0.3.
                if (IsValueCloseTo(curRimLight, mSettings.boostRim) && mTargetRimLightInten > 0f)
                {
                    mTargetAlpha = mSettings.visibleStateAlpha;
                    mTargetRimLightInten = mSettings.visibleStateRim;
                }
            }

            // Material floats are written only when the value changes, so settled states cost no
            // property writes.
            if (mInvisibleAlpha != curInvisAlpha)
            {
                mInvisibleAlpha = curInvisAlpha;
                if (!mDisableChangeMatProperty)
                {
                    dataCtrl.SetMaterialFloat(ShaderConst._InvisibleAlpha, mInvisibleAlpha);
                }
            }

            if (mRimLightInten != curRimLight)
            {
                mRimLightInten = curRimLight;
                if (!mDisableChangeMatProperty)
                {
                    dataCtrl.SetMaterialFloat(ShaderConst._RimLightInten, mRimLightInten);
                }
            }

            // Only EnterNormal sets mWillDisableMat, so only a finished return to normal removes
            // the material.
            if (mWillDisableMat && IsValueCloseTo(mTargetAlpha, curInvisAlpha) && IsValueCloseTo(mTargetRimLightInten, curRimLight))
            {
                mWillDisableMat = false;
                DisableMaterial();
            }
        }
    }

    /// <summary>
    /// Each step is max(|v − target|, minSpeed) × dt, so far values move fast and near ones move at
    /// least minSpeed per second, and the result is clamped so it never overshoots. For example, v
    /// = 0, target = 1, minSpeed = 3, dt = 0.1 gives 0.3, then 0.6, then 0.9, then 1.
    /// </summary>
    static float ValueMoveTo(float v, float targetV, float minSpeed, float dt)
    {
        float speed = Mathf.Max(Mathf.Abs(v - targetV), minSpeed) * dt;
        if (v > targetV)
        {
            float newV = v - speed;
            newV = newV < targetV ? targetV : newV;
            return newV;
        }
        else
        {
            float newV = v + speed;
            newV = newV > targetV ? targetV : newV;
            return newV;
        }        
    }

    bool IsValueCloseTo(float v, float targetV)
    {
        return Mathf.Abs(v - targetV) < 0.05f;
    }

    [NoToLua]
    public void SetCurInvisibleMat(int idx)
    {
        // An out-of-range index falls back to material 0.
        if (idx < 0 || idx >= mMatInvisblePath.Length)
            idx = 0;

        if (idx == 0) { mCurTextureMask = 1 | 2 | 4 | 8 | 16; mDisableChangeMatProperty = false; }
        else if (idx == 1) { mCurTextureMask = 8 | 16 | 32; mDisableChangeMatProperty = true; }

        // While the effect is active, the material is swapped at once. Otherwise the new index is
        // used at the next EnableMaterial.
        if (mMatEnabled && mCurMatIdx != idx)
        {
            dataCtrl.RevertChangeMaterial("Invisible", -10086);
            dataCtrl.ChangeMaterial("Invisible", mMatInvisblePath[idx], mCurTextureMask, true, -10086);
        }
        mCurMatIdx = idx;
    }
}
