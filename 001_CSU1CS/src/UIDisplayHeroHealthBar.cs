/*
 * Draws a hero's overhead health bar on a pooled decal canvas. It picks a green, red or blue
 * prefab, widens the background, HP and timer sprites by the bar scale, and places tick marks at
 * each multiple of mHeroMarkHp along the HP bar. Create builds the bar once, and it stays built
 * until Release. Update is then called every frame with the world position: it moves the canvas,
 * runs the hit effect, counts down the appear delay and timer bar, rebuilds marks when the unit's
 * max HP attribute changes, and syncs the HP fill from battle logic. Visibility combines the show
 * type set by NotifyShow, the fog flag mCanBeShow, the appear delay and the base class's main-bar
 * state.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIDisplayHeroHealthBar : UIDisplayHealthBarBase
{
    /// <summary>
    /// InitBarTrans picks among these prefab paths: green for neutral heroes, otherwise red or blue
    /// by team.
    /// </summary>
    public static string HeroBarRedName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_red";
    public static string HeroBarBlueName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_blue";
    public static string HeroBarGreenName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_green";
    public static string HeroBarMark = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_hero_mark";

    /// <summary>
    /// Template that CreateMark clones for every tick mark, so it must be assigned before any bar
    /// whose max HP produces at least one mark is built.
    /// </summary>
    public static BGCUFastDecalSprite markSprite;

    /// <summary>
    /// Remaining timer seconds, counted down in UpdatedTimerBar; the bar is hidden when it reaches
    /// zero.
    /// </summary>
    private float mTimerMax;
    /// <summary>
    /// Set to 1 / initial timer, so mTimerMax * mDecreaseSpd gives the fraction left: 5 s total
    /// with 2 s left gives 2 * 0.2 = 0.4.
    /// </summary>
    private float mDecreaseSpd; //递减

    /// <summary>
    /// Seconds before the bar may first appear; while positive, NotifyShow and SetIsFogHide will
    /// not show it, and Update reveals it once the delay runs out.
    /// </summary>
    private float mApearDelay; //出现前摇

    /// <summary>
    /// Latest HP fraction from OnHealthBarAttack; mPreScale is the fraction at which Update last
    /// refreshed marks after HP rose.
    /// </summary>
    private float mCurScale;
    private float mPreScale;
    private HeroTransInfo mTransInfo;
    public int mNetID;
    private float mHPMax = 1f;

    private List<HeroMarkInfo> mMarkObjs = new List<HeroMarkInfo>();

    /// <summary>
    /// Shared by all instances and captured only once, from the first bar built, after that bar's
    /// width scaling has been applied to the HP and timer sprites.
    /// </summary>
    private static bool mIsSetOriginInfo = false;
    private static Vector2 mHpOriginSize = Vector2.one;
    private static Vector2 mHpWhiteOriginSize = Vector2.one;
    private static Vector2 mTimerOriginSize = Vector2.one;

    /// <summary>
    /// Fog visibility flag; when false, IsNeedAcceptMsg rejects every update and nothing may show
    /// the bar.
    /// </summary>
    private bool mCanBeShow = true;

    public override void Create(Camera renderCamera, bool isRedTeam, int unitNetId, float fBarScale, float hpMax, float shieldMax, float timeMax, float apearDelay, bool isMyUnit, float mpMax = 100.0f,
        bool isNeutralHero = false, bool isMyTeam = false)
    {
        // A second Create without an intervening Release is ignored.
        if (mTransInfo != null)
            return;
        mNetID = unitNetId;

        mTransInfo = new HeroTransInfo();
        mHPMax = hpMax;
        mTimerMax = timeMax;

        mUICamera = renderCamera;

        mIsMyUnit = isMyUnit;

        //初始化滚动机制
        InitRootBar();

        // InitBarTrans already calls NotifyShow and activates the canvas, so the delay branch
        // below has to hide it again.
        InitBarTrans(isRedTeam, fBarScale, isNeutralHero);

        int showType = (int)GetHPShowType();
        mDecreaseSpd = 1.0f / timeMax;

        mApearDelay = 0f;
        // With a delay the bar starts hidden, and NotifyShow below will not reveal it until Update
        // has counted the delay down.
        if (apearDelay > 0f)
        {
            AppearHealthBar(false);
            mApearDelay = apearDelay;
        }

        NotifyShow((eShowType)showType);
    }


    private bool IsAppear()
    {
        // Callers check mTransInfo first, since this dereferences it directly.
        return mTransInfo.mHeroBarCanvas.transform.gameObject.activeSelf;
    }

    public override void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false)
    {
        if (mTransInfo != null && mTransInfo.mHeroBarCanvas != null)
        {
            // Ordinary calls record the requested state in mCurNoMainBarPosShow and only toggle
            // the canvas while the bar is not in the main bar; main-bar calls toggle it directly.
            if (!isInMainBarCall)
            {
                //因为FogVisible可能先执行，mIsInMainBar还没被设置，FogVisible也会把显示控制住，导致appear始终是false
                mCurNoMainBarPosShow = appear;

                if (!mIsInMainBar)
                {
                    mTransInfo.mHeroBarCanvas.gameObject.SetActive(appear);
                }

                //如果血量条已经被移除 并且隐藏且要求强制释放
                if (!appear && forceRelease)
                {
                    Release();
                }
            }
            else
            {
                mTransInfo.mHeroBarCanvas.gameObject.SetActive(appear);
            }
        }
    }

    public override void Release()
    {
        // Mark sprites are removed from the canvas before the canvas goes back to the pool.
        for (int i = 0; i < mMarkObjs.Count; ++i)
        {
            if (mMarkObjs[i].mMarkSprite != null)
            {
                mTransInfo.mHeroBarCanvas.RemoveSprite(mMarkObjs[i].mMarkSprite);
                mMarkObjs[i].mMarkSprite = null;
            }
        }

        if (mTransInfo != null)
        {
            ResetFadeColor();
            // Position is zeroed before the canvas object is handed back to the pool.
            mTransInfo.mHeroBarCanvas.fdTransform.position = Vector3.zero;
            BGObjectPoolManager.Instance.Destroy(mTransInfo.mHeroBarCanvas.gameObject);
            mTransInfo.Reset();
            mTransInfo = null;
        }

        mMarkObjs.Clear();
        mTransInfo = null;

        // Fields return to their defaults so a reused instance can run Create again; the markCount
        // name counter is not reset, so later clone names keep increasing.
        mHPMax = 1f;
        mTimerMax = 0f;
        mDecreaseSpd = 0f;
        mCurScale = 0f;
        mPreScale = 0f;

        base.Release();
    }

    public override void NotifyShow(eShowType showType)
    {
        if (mTransInfo == null)
            return;
        mStayTimer = 0f;//NotifyShow表示战斗中发生的需要显示血条的事件，需要重置血条的stayTimer
        mShowType = showType;
        if (showType == eShowType.eNoneShow)
        {
            AppearHealthBar(false);
        }
        else
        {
            // Any show type other than eNoneShow is stored as eAlwaysShow, so later checks only
            // distinguish those two.
            mShowType = eShowType.eAlwaysShow;
            if (mCanBeShow && mApearDelay <= 0f)
                AppearHealthBar(true);
        }
    }

    public override void OnHealthBarAttack(float curPoint, float curShieldPoint, bool isFightAdvantage)
    {
        // Ignored while the bar is not built, set to no-show, or hidden by fog.
        if (!IsNeedAcceptMsg())
            return;

        SetFightAdvantage(mTransInfo.mHPWhiteImg, isFightAdvantage);

        // A zero max HP would make the division meaningless, so the mark update is skipped.
        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

        // With mHPMax 1000 and curPoint 450 this gives 0.45, and AttackHideMark then hides every
        // mark at 0.45 or higher.
        mCurScale = curPoint / mHPMax;
		
        AttackHideMark(mCurScale);
    }

    public override void OnBecameOldSoldier()
    {
    }

    public override void Update(Vector3 worldPos)
    {
        if (!IsNeedAcceptMsg())
            return;

        if (IsAppear())
        {
            // FreshShowByPosInOutMainBar in the base class decides, from the background's anchored
            // position, whether the bar sits in the main bar.
            mTransInfo.mHeroBarCanvas.fdTransform.position = worldPos;
            FreshShowByPosInOutMainBar(mTransInfo.mBGImg.anchoredPosition3D, mHeroBarHeightInMainBar);

            UpdateHealthPointEfx(mTransInfo.mHPWhiteImg);

            // Marks are re-shown only when HP rises above the fraction last handled here; drops
            // are handled in OnHealthBarAttack.
            if (mPreScale < mCurScale)
            {
                AttackHideMark(mCurScale);
                mPreScale = mCurScale;
            }
        }

        // These run whether or not the canvas is active, as long as IsNeedAcceptMsg passed, so
        // timer, marks and fill stay current while hidden.
        UpdatedTimerBar();
        UpdateHeroBarMark();
        UpdateHPAmount();

        if (mApearDelay > 0f)
        {
            mApearDelay -= Time.deltaTime;
            // The bar appears at the end of the delay only if it is still hidden, not set to
            // no-show, and fog allows it.
            if (mApearDelay <= 0f && !IsAppear() && mShowType != eShowType.eNoneShow && mCanBeShow)
                AppearHealthBar(true);
        }
    }

    /// <summary>
    /// Returns the fog flag set by SetIsFogHide; true means the bar may show.
    /// </summary>
    public override bool GetIsFogHide()
    {
        return mCanBeShow;
    }

    public override void SetIsFogHide(bool isFogVisible)
    {
        if (mTransInfo == null || mTransInfo.mHeroBarCanvas == null)
            return;
        // The bar is always hidden first, then shown again only if fog allows it, the show type is
        // always-show and no appear delay remains.
        if (!isFogVisible)
            AppearHealthBar(false);
        mCanBeShow = isFogVisible;
        if (mCanBeShow && mShowType == eShowType.eAlwaysShow && mApearDelay <= 0f)
            AppearHealthBar(true);
        if (!mCanBeShow)
            AppearHealthBar(false);
    }

    public override void OnTeamIdxChange(int teamIdx)
    {
    }

    private void InitBarTrans(bool isRedTeam, float fBarScale, bool isNeutralHero)
    {
        // The neutral flag takes priority over team colour.
        string prefabPath = string.Empty;
        if (isNeutralHero)
            prefabPath = HeroBarGreenName;
        else if (isRedTeam)
            prefabPath = HeroBarRedName;
        else
            prefabPath = HeroBarBlueName;

        mTransInfo.mHeroBarCanvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(prefabPath, "ui_health_bar").GetComponent<BGCUFastDecalCanvas>();

        int showType = (int)GetHPShowType();
        NotifyShow((eShowType)showType);
        // mHeroNode comes from the base class; the canvas scale is reset after parenting.
        mTransInfo.mHeroBarCanvas.mTransform.SetParent(mHeroNode);
        mTransInfo.mHeroBarCanvas.fdTransform.localScale = Vector3.one;

        // Scales below 1 are raised to 1, so bars never shrink: 0.8 becomes 1, while 1.5 widens
        // the background, HP and timer sprites by 1.5 and leaves their heights alone.
        if (fBarScale <= 1f)
            fBarScale = 1f;

        mTransInfo.mBGImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("bg");
        mTransInfo.mHPImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("hp_bar");
        mTransInfo.mTimerImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("timer");
        mTransInfo.mHPWhiteImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("hp_hit_bar");
        mTransInfo.mOldSoldierBarImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("old_soldier_hp_bar");
        mTransInfo.mHighLightCoverImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("high_light_cover");

        mTransInfo.mBGImg.localScale = Vector3.one;
        mTransInfo.mBGImg.size = new Vector2(mTransInfo.mBGImg.size.x * fBarScale, mTransInfo.mBGImg.size.y);
        mTransInfo.mHPImg.size = new Vector2(mTransInfo.mHPImg.size.x * fBarScale, mTransInfo.mHPImg.size.y);
        mTransInfo.mTimerImg.size = new Vector2(mTransInfo.mTimerImg.size.x * fBarScale, mTransInfo.mTimerImg.size.y);

        mTransInfo.mHPWhiteImg.localScale = Vector3.one;

        mTransInfo.mOldSoldierBarImg.SetActive(false);
        // The highlight cover is the background size plus padding on both axes, and it starts
        // hidden.
        mTransInfo.mHighLightCoverImg.size = new Vector2(
            mTransInfo.mBGImg.size.x + mBarHighLightPadding,
            mTransInfo.mBGImg.size.y + mBarHighLightPadding);
        mTransInfo.mHighLightCoverImg.SetActive(false);

        if (!mIsSetOriginInfo)
        {
            mHpOriginSize = mTransInfo.mHPImg.size;
            mHpWhiteOriginSize = mTransInfo.mHPWhiteImg.size;
            mTimerOriginSize = mTransInfo.mTimerImg.size;
            mIsSetOriginInfo = true;
        }

        //fill数量为1
        mTransInfo.mHPImg.fillAmount = 1f;
        // The white hit bar starts empty and the HP bar starts full.
        mTransInfo.mHPWhiteImg.fillAmount = 0f;

        ResetFadeColor();

        // Mark placement uses mHPMax, which Create sets before this call.
        InitHeroBarMark();

        // mInitPos comes from the base class; z is forced to 0.
        Vector3 vecPos = mInitPos;
        mTransInfo.mHeroBarCanvas.fdTransform.position = new Vector3(vecPos.x, vecPos.y, 0.0f);

        mTransInfo.mHeroBarCanvas.gameObject.SetActive(true);
    }

    private void InitHeroBarMark()
    {
        if (mTransInfo == null || mTransInfo.mBGImg == null)
            return;

        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

        // Subtracting one avoids a mark at the full end: max 1000 with mHeroMarkHp 300 gives
        // ceil(3.33) - 1 = 3 marks at 0.3, 0.6 and 0.9; max 900 gives 2 marks at 1/3 and 2/3.
        float markCount = Mathf.Ceil(mHPMax / mHeroMarkHp) - 1f;
        if (markCount < 1f)
            return;

        float markedHp = 0f;
        for (int i = 1; i <= markCount; ++i)
        {
            HeroMarkInfo markInfo = new HeroMarkInfo();
            markedHp += mHeroMarkHp;

            markInfo.mMarkSprite = CreateMark();
            mTransInfo.mHeroBarCanvas.AddSprite(markInfo.mMarkSprite);

            markInfo.mMarkScale = markedHp / mHPMax;

            markInfo.mMarkSprite.fdTransform.SetParent(mTransInfo.mHPImg.fdTransform);
            // Marks are parented to the HP bar and positioned from its centre: a width of 100 at
            // scale 0.3 gives 30 - 50 = -20.
            float markX = mTransInfo.mHPImg.size.x * markInfo.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
            markInfo.mMarkSprite.anchoredPosition = new Vector2(markX, 0f);
            markInfo.mMarkSprite.localScale = Vector3.one;
            markInfo.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;
            mMarkObjs.Add(markInfo);
        }
    }

    /// <summary>
    /// Per-instance counter that gives each cloned mark a unique name suffix.
    /// </summary>
    int markCount = 0;

    BGCUFastDecalSprite CreateMark()
    {
        BGCUFastDecalSprite sprite = markSprite.Clone();
        sprite.name = sprite.name + markCount++;
        return sprite;


    }

    private void UpdateHeroBarMark()
    {
        int hpMax = BattleLogicUtil.GetUnitInt(mNetID, UnitIntAttribute.UIA_HP_MAX);

        // Max HP is polled every frame, and marks are only recomputed when the unit's value
        // differs from the cached one.
        if (Mathf.Abs(mHPMax - hpMax) <= float.Epsilon)
            return;

        mHPMax = hpMax;

        if (mTransInfo == null || mTransInfo.mBGImg == null)
            return;

        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

        // If the new max needs no marks, the method returns and existing marks keep their old
        // positions and scales.
        int markCount = (int)Mathf.Ceil(mHPMax / mHeroMarkHp) - 1;
        if (markCount < 1)
            return;

        float markedHp = 0f;
        int curMarkCount = mMarkObjs.Count;

        // When marks must grow, existing ones are reused in order and only the extra ones are
        // cloned and added to the canvas.
        if (curMarkCount <= markCount)
        {
            for (int i = 0; i < markCount; ++i)
            {
                markedHp += mHeroMarkHp;

                HeroMarkInfo markInfo;
                if (i < curMarkCount)
                {
                    markInfo = mMarkObjs[i];
                }
                else
                {
                    //获得新的 tempate, 创建新的 mark, 然后add
                    markInfo = new HeroMarkInfo();
                    markInfo.mMarkSprite = CreateMark();
                    mTransInfo.mHeroBarCanvas.AddSprite(markInfo.mMarkSprite);
                    markInfo.mMarkSprite.fdTransform.SetParent(mTransInfo.mHPImg.fdTransform);
                    mMarkObjs.Add(markInfo);
                }

                markInfo.mMarkScale = markedHp / mHPMax;

                float markX = mTransInfo.mHPImg.size.x * markInfo.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
                markInfo.mMarkSprite.anchoredPosition = new Vector2(markX, 0f);

                markInfo.mMarkSprite.localScale = Vector3.one;
                markInfo.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;
            }
        }
        else
        {
            // When marks must shrink, the first markCount are repositioned and the surplus is
            // hidden with zero scale instead of being destroyed; they remain in mMarkObjs until
            // Release.
            for (int i = 0; i < markCount; ++i)
            {
                markedHp += mHeroMarkHp;

                HeroMarkInfo markInfo = mMarkObjs[i];
                markInfo.mMarkScale = markedHp / mHPMax;

                float markX = mTransInfo.mHPImg.size.x * markInfo.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
                markInfo.mMarkSprite.anchoredPosition = new Vector2(markX, 0f);
                markInfo.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;
                markInfo.mMarkSprite.localScale = Vector3.one;
                markInfo.mMarkSprite.fdTransform.localScale = Vector3.one;
            }

            //多余的隐藏
            for (int i = markCount; i < curMarkCount; ++i)
            {
                HeroMarkInfo markInfo = mMarkObjs[i];
                markInfo.mMarkSprite.fdTransform.localScale = Vector3.zero;
            }
        }
    }

    private void UpdateHPAmount()
    {
        // HP is truncated to int before being divided. An increase snaps the fill immediately, a
        // decrease goes through the base class's SetHealthPointEfx with the white hit bar, and an
        // equal value does nothing.
        int hpVal = (int)BattleLogicUtil.GetUnitAttr(mNetID, UnitAttribute.UA_HP);
        float scale = Mathf.Clamp01(hpVal / mHPMax);
        if (scale > mTransInfo.mHPImg.fillAmount)
        {
            mTransInfo.mHPImg.fillAmount = scale;
        }
        else if (scale < mTransInfo.mHPImg.fillAmount)
        {
            SetHealthPointEfx(hpVal, mHPMax, mTransInfo.mHPImg,mTransInfo.mHPWhiteImg);
        }
    }

    /// <summary>
    /// 更新标记物的缩放显示
    /// </summary>
    /// <param name="fScale"></param>
    private void AttackHideMark(float fScale)
    {
        // Marks at or above the HP fraction get zero scale and those below get full scale: at
        // 0.45, marks at 0.3 stay visible and marks at 0.6 and 0.9 vanish.
        for (int i = 0; i < mMarkObjs.Count; ++i)
        {
            if (fScale <= mMarkObjs[i].mMarkScale)
            {
                if (mMarkObjs[i].mMarkSprite != null)
                {
                    mMarkObjs[i].mMarkSprite.fdTransform.localScale = Vector3.zero;
                }
            }
            else
            {
                if (mMarkObjs[i].mMarkSprite != null)
                {
                    mMarkObjs[i].mMarkSprite.fdTransform.localScale = Vector3.one;
                }
            }
        }
    }
    /// <summary>
    /// 重置血条颜色
    /// </summary>
    private void ResetFadeColor()
    {
        // White leaves sprite textures untinted, undoing any fade colour.
        var color = Color.white;
        mTransInfo.mBGImg.color = color;
        mTransInfo.mHPImg.color = color;
        mTransInfo.mHPWhiteImg.color = color;
        mTransInfo.mTimerImg.color = color;
    }

    /// <summary>
    /// 检测血量条是否更新数据
    /// </summary>
    /// <returns></returns>
    private bool IsNeedAcceptMsg()
    {
        if (mTransInfo == null || mShowType == eShowType.eNoneShow || !mCanBeShow)
            return false;

        return true;
    }

    private void UpdatedTimerBar()
    {
        if (!IsNeedAcceptMsg())
            return;

        // Once the countdown passes zero the bar is hidden, and the timer fill stays at 0 from
        // then on.
        if (mTimerMax > 0f)
        {
            mTimerMax -= Time.deltaTime;
            if (mTimerMax <= 0f)
            {
                AppearHealthBar(false);
            }
        }

        if (IsAppear() && mTransInfo != null)
        {
            mTransInfo.mTimerImg.fillAmount = Mathf.Clamp01(mTimerMax * mDecreaseSpd);
        }
    }

    /// <summary>
    /// References to the canvas and its named sprites; Reset drops them when the canvas returns to
    /// the pool.
    /// </summary>
    private class HeroTransInfo
    {
        public BGCUFastDecalCanvas mHeroBarCanvas;
        public BGCUFastDecalSprite mBGImg;
        public BGCUFastDecalSprite mHPImg;
        public BGCUFastDecalSprite mHPWhiteImg;
        public BGCUFastDecalSprite mTimerImg;
        //血量为0时，在血量条显示灰色老兵血量
        public BGCUFastDecalSprite mOldSoldierBarImg;
        public BGCUFastDecalSprite mHighLightCoverImg;

        public void Reset()
        {
            mHeroBarCanvas = null;
            mBGImg = null;
            mHPImg = null;
            mHPWhiteImg = null;
            mTimerImg = null;
            mOldSoldierBarImg = null;
            mHighLightCoverImg = null;
        }
    }

    /// <summary>
    /// One tick mark's sprite and its position along the HP bar as a fraction of max HP.
    /// </summary>
    private class HeroMarkInfo
    {
        public BGCUFastDecalSprite mMarkSprite;
        public float mMarkScale;
    }
    public static int countDebugNum = 0;
}
