/*
 * Drives the overhead UI of one battle unit: a standard health bar, a separate "GGG" health bar
 * used only when BattleLogicUtil.CurIsGGGBattle() is true, an NPC info panel and floating combat
 * text. Battle code calls the create and notify methods, and these mostly forward to the bar
 * objects when they exist. OnUpdate then places the bars each frame at a point above the unit's
 * transform. The GGG bar is not built when it is requested: OnCreateHealthBarGGG only stores its
 * parameters, and OnUpdate builds the bar while the unit is in camera and destroys it when the
 * unit leaves. The UI and health cameras are static, so every controller shares them, and OnDead
 * releases all the bars and resets the team and GGG state.
 */
using UnityEngine;

public class BGUUIDisplayController : BGCUCompElement
{
    public BGUUIDisplayController(BGCUCompCache compCache) : base(compCache)
    {
        // mSoldierTrans anchors every bar and the fly font, so it is read from the cache here and
        // again whenever the cache is replaced.
        mSoldierTrans = compCache.CTransform;
    }

    /// <summary>
    /// Rebinding must refresh mSoldierTrans as well, otherwise the bars would keep following the
    /// transform of the previous cache.
    /// </summary>
    public void SetCompCache(BGCUCompCache _compCache)
    {
        this.compCache = _compCache;
        this.mSoldierTrans = compCache.CTransform;
    }

    public override void OnDestroy()
    {
        // Only drops the cache reference; the bars and panel are released by OnDead, not here.
        compCache = null;
    }

    /// <summary>
    /// Added straight to the world-space Y of the head point in GetSoldierHeadWorldPos, and also
    /// handed to the fly-font manager; OnStart can override it from config.
    /// </summary>
    private float mOverHeadPixel = 20.0f;

    /// <summary>
    /// Static, so the first lookup or creation serves every unit's controller.
    /// </summary>
    private static Camera mUICamera = null;
    private static Camera mHealthCamera = null;
    /// <summary>
    /// Reference resolution that DesignPosToScreenPos scales from.
    /// </summary>
    private static Vector2 designResolution = new Vector2(2048, 1536);

    private UIDisplayHealthBarBase mObjHealthBar;
    private UIDisplayHealthBarBaseGGG mObjHealthBarggg;
    private UIDisplayNpcInfo mObjNpcInfo;
    private GameObject mHealthBarParentNode;

    private Transform mSoldierTrans;
    /// <summary>
    /// Unit height; only half of it is added when the head point is computed.
    /// </summary>
    private float mBaseSoliderHight;
    /// <summary>
    /// Only units not on my team get the periodic fog and invisibility check; OnDead resets this to
    /// true.
    /// </summary>
    private bool mIsMyTeam = true;

    private bool misSummonUnit;
    private bool mneedNotEnergy;
    private int mNetID;
    private int mNetIDggg;
    private bool isRedTeamggg;
    /// <summary>
    /// Set by OnCreateHealthBarGGG and cleared by OnDead; OnUpdate builds the GGG bar only while it
    /// is true.
    /// </summary>
    private bool mHasGGGParams;

    private float updateTimer;
    /// <summary>
    /// Result of the last fog check; it stays true for own-team units because the check never runs
    /// for them.
    /// </summary>
    public bool mIsFogVisible = true;
    /// <summary>
    /// Remembers the chosen mode so GetHealthCamera can rebuild a destroyed camera in the same
    /// mode.
    /// </summary>
    public static bool healthBarUseStandaloneCamera = false;

    private UIBattleFlyFontMgr_NEW mFontMgr;
    private Vector3 preSoldierScreenPos = Vector3.zero;

    private float cameraScaleF = 20;        // 这里的20可能是地图比例

    private float updateInterval = .1f; // fog visibility update time step

    public override void OnStart()
    {
        // The current field values are passed as the fallback for each config key.
        cameraScaleF = (float)U1G.BGConfigManager.TryGetDouble("cuui_cameraScaleF", cameraScaleF);
        mOverHeadPixel = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_over_height", mOverHeadPixel);
    }

    Camera GetUICamera()
    {
        // Cached lazily; while U1SceneObjs.UICamera is null the field stays null and the lookup is
        // retried on the next call.
        if (mUICamera == null)
        {
            GameObject uiroot = U1SceneObjs.UICamera;
            if (uiroot != null)
            {
                mUICamera = uiroot.transform.GetComponent<Camera>();
            }
        }
        return mUICamera;
    }

    /// <summary>
    /// When enabled, finds or creates a child "HealthCamera" under the main camera. A new Camera
    /// component is set up only if none exists yet: it copies FOV, clip planes and viewport from
    /// the main camera, culls everything but the HealthBar layer, and clears only depth so it draws
    /// over the main image. The main camera then stops rendering that layer so the bars are not
    /// drawn twice.
    /// </summary>
    public static void RefreshHealthBarCamera(bool enable)
    {
        healthBarUseStandaloneCamera = enable;
        if (enable)
        {
            GameObject cameraObj;
            Transform paneCameraTrans = U1SceneObjs.U1MainCamera.transform.Find("HealthCamera");
            if (paneCameraTrans == null)
            {
                cameraObj = new GameObject("HealthCamera");
                cameraObj.transform.SetParent(U1SceneObjs.U1MainCamera.transform,false);
            }
            else
            {
                cameraObj = paneCameraTrans.gameObject;
            }
            Camera cur = U1SceneObjs.U1MainCamera;
            mHealthCamera = cameraObj.GetComponent<Camera>();
            if (mHealthCamera == null)
            {
                mHealthCamera = cameraObj.AddComponent<Camera>();
                mHealthCamera.cullingMask = 1 << LayerMask.NameToLayer("HealthBar");
                mHealthCamera.clearFlags = CameraClearFlags.Depth;
                mHealthCamera.allowHDR = false;
                mHealthCamera.allowMSAA = false;
                mHealthCamera.useOcclusionCulling = false;
                mHealthCamera.fieldOfView = cur.fieldOfView;
                mHealthCamera.nearClipPlane = cur.nearClipPlane;
                mHealthCamera.farClipPlane = cur.farClipPlane;
                mHealthCamera.rect = cur.rect;

                cameraObj.AddComponent<MirrorCameraComp>();
            }

            if (U1SceneObjs.U1MainCamera != null)
            {
                int curLayerMask = 1 << LayerMask.NameToLayer("HealthBar");
                if ((U1SceneObjs.U1MainCamera.cullingMask & curLayerMask) > 0)
                {
                    // The preceding & test means this XOR can only clear the HealthBar bit, never
                    // set it.
                    U1SceneObjs.U1MainCamera.cullingMask = U1SceneObjs.U1MainCamera.cullingMask ^ curLayerMask;
                }
            }
        }
        else
        {
            // Disabled mode destroys only a dedicated camera, never the main one, then points
            // mHealthCamera at the main camera and ORs the HealthBar layer back into its mask.
            if (mHealthCamera != null && mHealthCamera != U1SceneObjs.U1MainCamera)
            {
                GameObject.Destroy(mHealthCamera.gameObject);
            }
            mHealthCamera = U1SceneObjs.U1MainCamera;

            if (U1SceneObjs.U1MainCamera != null)
            {
                int curLayerMask = 1 << LayerMask.NameToLayer("HealthBar");
                U1SceneObjs.U1MainCamera.cullingMask = U1SceneObjs.U1MainCamera.cullingMask | curLayerMask;
            }
        }
    }

    Camera GetHealthCamera()
    {
        // Covers both a camera that was never set up and one Unity has destroyed; in either case
        // it is rebuilt in the last requested mode.
        if (mHealthCamera == null)
        {
            RefreshHealthBarCamera(healthBarUseStandaloneCamera);
        }
        return mHealthCamera;
    }

    /// <summary>
    /// Example: design position (1024, 768) on a 1920x1080 screen gives (1024*1920/2048,
    /// 768*1080/1536) = (960, 540).
    /// </summary>
    Vector2 DesignPosToScreenPos(Vector2 designPos)
    {
        return new Vector2(designPos.x * Screen.width / designResolution.x, designPos.y * Screen.height / designResolution.y);
    }

    /// <summary>
    /// Rounds each component by adding 0.5 and truncating to int, so 3.6 becomes 4 and 3.4 becomes
    /// 3.
    /// </summary>
    Vector3 FixPrec(Vector3 v)
    {
        return new Vector3((float)(int)(v.x + 0.5f), (float)(int)(v.y + 0.5f), (float)(int)(v.z + 0.5f));
    }

    /// <summary>
    /// X and Z are kept, and Y rises by half the base height plus mOverHeadPixel; for example y 0,
    /// height 2 and offset 20 give y 21.
    /// </summary>
    Vector3 GetSoldierHeadWorldPos()
    {
        // approximate caculation

        Vector3 sp = new Vector3(mSoldierTrans.position.x,
                                mSoldierTrans.position.y + mBaseSoliderHight / 2 + mOverHeadPixel,
                                mSoldierTrans.position.z);

        return sp;
    }
    /// <summary>
    /// The standard bar rechecks fog every updateInterval for enemy units and moves only while the
    /// unit is in camera. The GGG bar is created when it is in camera and its parameters exist, and
    /// destroyed when it is out of camera.
    /// </summary>
    public override void OnUpdate()
    {



        if (mObjHealthBar != null)
        {
            updateTimer -= Time.deltaTime;
            if (updateTimer <= 0)
            {
                if (mIsMyTeam == false)
                {
                    UpdateFogAndInVisibleHide();
                }
                // Reset on every expiry, even for own-team units, so the fog check runs at most
                // once per interval.
                updateTimer = updateInterval;
            }
            if (compCache.CDataController.isInCamera)
            {
                Vector3 soliderHeadPos = GetSoldierHeadWorldPos();
                mObjHealthBar.Update(soliderHeadPos);
            }
        }

        if (mObjNpcInfo != null)
        {
            mObjNpcInfo.Update();
        }

        //ggg
        if (compCache.CDataController.isInCamera)
        {
            // mHasGGGParams stops the bar being built before OnCreateHealthBarGGG has supplied
            // data, and after OnDead has cleared it.
            if (mObjHealthBarggg == null && mHasGGGParams)
            {
                mObjHealthBarggg = UIDisplayHealthBarBaseGGG.CreateInstance();
                // Created at the origin; the Update call just below moves it to the head point in
                // the same frame.
                mObjHealthBarggg.Create(Vector3.zero, isRedTeamggg, mNetIDggg, mneedNotEnergy, misSummonUnit);
            }

            if (mObjHealthBarggg != null)
            {
                Vector3 soliderHeadPos = GetSoldierHeadWorldPos();
                mObjHealthBarggg.Update(soliderHeadPos);

            }
        }

        // Leaving the camera destroys the GGG bar rather than hiding it, but the stored parameters
        // remain, so the bar is rebuilt when the unit returns.
        if ((!compCache.CDataController.isInCamera) && mObjHealthBarggg != null)
        {
             mObjHealthBarggg.Destory();
            mObjHealthBarggg = null;
        }
    }

    /// <summary>
    /// mNetID is whatever OnCreateFlyFont last recorded, or 0 if it was never called; GetFlyMgr may
    /// add the manager component here.
    /// </summary>
    public override void OnDisable()
    {
        if (GetFlyMgr() != null)
        {
            GetFlyMgr().NotifyDead(mNetID);
        }
    }
    public void OnDead()
    {
        mIsMyTeam = true;
        // Clearing this prevents OnUpdate from rebuilding the GGG bar for a dead unit.
        mHasGGGParams = false;
        if (mObjHealthBar != null)
        {
            mObjHealthBar.Release();
            mObjHealthBar = null;
        }

        if (mObjNpcInfo != null)
        {
            mObjNpcInfo.Release();
            mObjNpcInfo = null;
        }

        if (mObjHealthBarggg != null)
        {
            mObjHealthBarggg.Destory();
            mObjHealthBarggg = null;

            // mNetIDggg is zeroed only when a GGG bar existed.
            mNetIDggg = 0;
        }
    }

    /// <summary>
    /// Does nothing outside GGG battles. Any existing GGG bar is destroyed and the new parameters
    /// are stored; the bar itself is built by OnUpdate the next time the unit is in camera. The
    /// base height set here is shared with the standard bar's head point.
    /// </summary>
    public void OnCreateHealthBarGGG(bool isRedTeam,bool isMyTeam, int unitNetId, float baseSoldierHight,bool isSummonUnit,bool needNotEnergy)
    {
        if (!BattleLogicUtil.CurIsGGGBattle())
        {
            return;
        }
        
        //note: 增加激活的处理，之前会销毁
        if (mObjHealthBarggg != null)
        {
            mObjHealthBarggg.Destory();
            mObjHealthBarggg = null;

            mNetIDggg = 0;
        }
        {
            isRedTeamggg = isRedTeam;
            mNetIDggg = unitNetId;
            mHasGGGParams = true;
            mBaseSoliderHight = baseSoldierHight;
            misSummonUnit = isSummonUnit;
            mneedNotEnergy = needNotEnergy;
        }
    }

    public void SetHpBarLayer(string iconpath,bool show)
    {
        if (mObjHealthBarggg != null)
        {
            mObjHealthBarggg.SetHpBarLayer(iconpath,show);
        }
    }

    /// <summary>
    /// Does nothing in GGG battles. The bar instance is created once, with its type cast from
    /// nHpType, and reused by later calls until OnDead releases it. The initial head position is
    /// set before Create, and GetHealthCamera may build the camera at this point.
    /// </summary>
    public void CreateHealthBar(int nHpType, bool isRedTeam, bool isMyTeam, int unitNetId, float baseSoldierHight,float fBarScale
                , float hpMax, float shieldMax, float timeMax,float apearDelay, bool isMyUnit, float mpMax, bool isNeutralHero)
    {
        if (BattleLogicUtil.CurIsGGGBattle())
        {
            return;
        }

        mIsMyTeam = isMyTeam;
        mBaseSoliderHight = baseSoldierHight;
        if (mObjHealthBar == null)
        {
            mObjHealthBar = UIDisplayHealthBarBase.CreateInstance((UIDisplayHealthBarBase.eBarType)nHpType);
        }
        mObjHealthBar.SetUnitInitPos(GetSoldierHeadWorldPos());
        mObjHealthBar.Create(GetHealthCamera(), isRedTeam, unitNetId, fBarScale, hpMax, shieldMax, timeMax, apearDelay, isMyUnit, mpMax, isNeutralHero,mIsMyTeam);
    }

    public void OnAppearHealthBar(bool appear, bool forceRelease = false)
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.AppearHealthBar(appear, forceRelease);
        }
    }

    public void NotifyShowHealthBar(int showType)
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.NotifyShow((UIDisplayHealthBarBase.eShowType)showType);
        }
    }

    public void OnAttackHealthBar(float curPoint,float curShieldPoint,bool isFightAdvantage)
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.OnHealthBarAttack(curPoint, curShieldPoint, isFightAdvantage);
        }
    }

    public void OnBecameOldSoldier()
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.OnBecameOldSoldier();
        }
    }

    public void OnIsOldSoldier()
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.SetIsOldSoldier();
        }
    }

    /// <summary>
    /// These three methods register sprites in static tables of UIDisplayHealthBarBase, which are
    /// shared by all bars and not tied to this unit.
    /// </summary>
    public void OnAddUnitHealthBar(int index, string sprite)
    {
        UIDisplayHealthBarBase.AddUnitBarSprite(index, sprite);
    }

    public void OnAddHealthBGSprite(int index, string spriteName)
    {
        UIDisplayHealthBarBase.AddHealthBGSprite(index, spriteName);
    }

    public void OnAddHealthShieldSprite(int index, string spriteName)
    {
        UIDisplayHealthBarBase.AddHealthShieldSprite(index, spriteName);
    }

    /// <summary>
    /// Finds or adds one UIBattleFlyFontMgr_NEW on the UI camera's object, which every unit then
    /// shares; it returns null while there is no UI camera.
    /// </summary>
    UIBattleFlyFontMgr_NEW GetFlyMgr()
    {
        if (mFontMgr == null && GetUICamera() != null)
        {
            mFontMgr = GetUICamera().gameObject.GetComponent<UIBattleFlyFontMgr_NEW>();
            if (mFontMgr == null)
            {
                mFontMgr = GetUICamera().gameObject.AddComponent<UIBattleFlyFontMgr_NEW>();
            }
        }

        return mFontMgr;
    }

    public void OnCreateFlyFont(int count, int fontType, int netID)
    {
        // Recorded so that OnDisable can later tell the manager this unit is gone.
        mNetID = netID;
        GetFlyMgr().Create(count, fontType, mSoldierTrans, netID, mBaseSoliderHight, mOverHeadPixel);
    }

    public void OnAddFontSprite(int index, Sprite sprite)
    {

    }

    /// <summary>
    /// A panel is created only when bShow is true. With bShow false, an existing panel still
    /// receives Create with bShow false before this reference is dropped.
    /// </summary>
    public void OnCreateNpcInfo(bool bShow, float height, int resId, int netId, float maxHp, float maxHd, bool isRed,float maxMP)
    {
        if (bShow && mObjNpcInfo == null)
        {
            mObjNpcInfo = new UIDisplayNpcInfo();
        }

        if (mObjNpcInfo != null)
        {
            mObjNpcInfo.Create(GetUICamera(), bShow, height, resId, netId, maxHp, maxHd, isRed, maxMP);
        }

        if (!bShow)
        {
            mObjNpcInfo = null;
        }
    }

    /// <summary>
    /// Both overloads forward to the matching panel overload and do nothing when there is no panel.
    /// </summary>
    public void OnUpdateNpcInfo(float curHp, float curHudun, float def, float sdDef, int buffId, int aiId,float mp)
    {
        if (mObjNpcInfo != null)
        {
            mObjNpcInfo.UpdateNpcInfo(curHp, curHudun, def, sdDef, buffId, aiId, mp);
        }
    }

    public void OnUpdateNpcInfo(float curHp, float curMp, float atk, float atkMax, float atkSpd, float atkDis, float mEnhance, float def, float defPer, float mdef, float dodge, float hpRe, int[] buff)
    {
        if (mObjNpcInfo != null)
        {
            mObjNpcInfo.UpdateNpcInfo(curHp, curMp, atk, atkMax, atkSpd, atkDis, mEnhance, def, defPer, mdef, dodge, hpRe, buff);
        }
    }

    public void OnTeamIdxChange(int teamIdx)
    {
        if (mObjHealthBar != null)
        {
            mObjHealthBar.OnTeamIdxChange(teamIdx);
        }
    }

    public bool IsFogVisible()
    {
        return mIsFogVisible;
    }

    /// <summary>
    /// Own-team units are always visible. Others are visible only when they are not invisible and,
    /// if CFOWRenderers exists, it reports isVisible. The bar is called only when the computed flag
    /// differs from what GetIsFogHide returns.
    /// </summary>
    private void UpdateFogAndInVisibleHide()
    {
        if (mObjHealthBar == null)
        {
            return;
        }
        int netId = compCache.CDataController.netID;
        bool isInInvisible = BattleLogicUtil.GetUnitBool(netId, UnitBoolType.UBT_ISINVISIBLE);
        mIsFogVisible = false;
        if (compCache.CFOWRenderers == null)
        {
            mIsFogVisible = mIsMyTeam ? true : (isInInvisible == false);
        }
        else
        {
            mIsFogVisible = mIsMyTeam ? true : (!isInInvisible && compCache.CFOWRenderers.isVisible);
        }
        if (mIsFogVisible != mObjHealthBar.GetIsFogHide())
        {
            mObjHealthBar.SetIsFogHide(mIsFogVisible);
        }
    }
}
