/*
 * Builds, drives and returns one pooled overhead HP and shield bar. Create runs once until
 * Release: it stores the owner's team and maxima, then InitBarTrans picks the template, parent
 * node and sizes from the bar type, and NotifyShow sets the first visibility. Afterwards
 * OnHealthBarAttack updates the fills and shows the bar, and Update, each frame, counts down the
 * appear delay, follows the screen position and, in attack-show mode, holds and then fades the
 * bar. Visibility depends on three pieces of state: mShowType, mCanBeShow (fog) and mApearDelay.
 */
using UnityEngine;

/// <summary>
/// Overhead bar for a unit, a building or a neutral creature: HP fill with a trailing hit fill and
/// a shield fill on one pooled decal canvas. In attack-show mode a hit shows the bar for mStayTime,
/// then it fades out over mFadeTime. The canvas's CanvasGroup carries the team alpha and the fade.
/// </summary>
public class UIDisplayUnitHealthBar : UIDisplayHealthBarBase
{
    public static string TemplateHealthBarRed = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_red";
    public static string TemplateHealthBarBlue = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_blue";
    public static string TemplateHealthBarBuildingRed = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_building_red";
    public static string TemplateHealthBarBuildingBlue = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_building_blue";
    public static string TemplateHealthBarNeutralBigGreen = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_neutral_big_green";
    public static string TemplateHealthBarNeutralSmallGreen = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_neutral_small_green";

    /// <summary>
    /// Fixed at construction; InitBarTrans uses it to choose the template path, the parent node,
    /// the width and the paddings.
    /// </summary>
    private eBarType mBarType;
    private BGCUFastDecalCanvas mBarCanvas;
    private CanvasGroup mCanvasGroup;
    private BGCUFastDecalSprite mBGImg;
    private BGCUFastDecalSprite mHPImg;
    private BGCUFastDecalSprite mHPWhiteImg;
    private BGCUFastDecalSprite mShieldImg;

    /// <summary>
    /// HP and shield maxima used as divisors for the fills; a shield maximum of 0 keeps the shield
    /// fill at 0. Release restores both to 1 and 0.
    /// </summary>
    private float mHPMax = 1f;
    private float mShieldMax = 0f;
    private float mBaseAlpha = 1f;
    /// <summary>
    /// Seconds left before the bar may appear. While it is above 0, NotifyShow, OnHealthBarAttack
    /// and SetIsFogHide do not show the bar; Update counts it down.
    /// </summary>
    private float mApearDelay;
    /// <summary>
    /// Fog visibility, set by SetIsFogHide. While false, Update returns early and nothing shows the
    /// bar.
    /// </summary>
    private bool mCanBeShow = true;

    public UIDisplayUnitHealthBar(eBarType barType)
    {
        mBarType = barType;
    }

    /// <summary>
    /// The guard makes a second Create a no-op until Release clears mBarCanvas. The team is stored
    /// before InitBarTrans because InitBarTrans reads mRedTeam to pick the red or blue template.
    /// </summary>
    public override void Create(Camera renderCamera, bool isRedTeam, int unitNetId, float fBarScale, float hpMax, float shieldMax, float timeMax, float apearDelay, bool isMyUnit, float mpMax = 100.0f,
        bool isNeutralHero = false, bool isMyTeam = false)
    {
        if (mBarCanvas != null)
            return;
        mUICamera = renderCamera;
        mRedTeam = isRedTeam;
        mUnitNetId = unitNetId;
        mIsMyUnit = isMyUnit;
        mIsMyTeam = isMyTeam;
        mHPMax = hpMax;
        mShieldMax = shieldMax;

        InitRootBar();
        InitBarTrans(fBarScale);

        // The player's own units are opaque; other units of the team and the enemy are dimmed.
        mBaseAlpha = isMyUnit ? 1f : (isMyTeam ? mMyTeamUnitAlpha : mOtherUnitAlpha);
        mCanvasGroup.alpha = mBaseAlpha;

        // With apearDelay 0.5 the bar starts hidden and Update shows it about 0.5 s later, unless
        // the show type is attack show. With no delay, NotifyShow below decides.
        mApearDelay = 0f;
        if (apearDelay > 0f)
        {
            AppearHealthBar(false);
            mApearDelay = apearDelay;
        }
        NotifyShow((eShowType)GetHPShowType());
    }

    private void InitBarTrans(float fBarScale)
    {
        string path;
        // Building values are the defaults. The neutral cases change only the paddings, so neutral
        // bars hang on the building node with the building width; only the default (unit) case
        // switches to the unit node and width.
        Transform parent = mUnitBuildNode;
        float width = mBuildBarOriginWidth;
        float paddingX = mBuildingBarPaddingX;
        float paddingY = mBuildingBarPaddingY;
        switch (mBarType)
        {
            case eBarType.eBuildingHp:
                path = mRedTeam ? TemplateHealthBarBuildingRed : TemplateHealthBarBuildingBlue;
                break;
            case eBarType.eNeutralBigHp:
                path = TemplateHealthBarNeutralBigGreen;
                paddingX = mNeutralBigBarPaddingX;
                paddingY = mNeutralBigBarPaddingY;
                break;
            case eBarType.eNeutralSmallHp:
                path = TemplateHealthBarNeutralSmallGreen;
                paddingX = mNeutralSmallBarPaddingX;
                paddingY = mNeutralSmallBarPaddingY;
                break;
            default:
                path = mRedTeam ? TemplateHealthBarRed : TemplateHealthBarBlue;
                parent = mUnitUnitNode;
                width = mBarOriginWidth;
                paddingX = mBarPaddingX;
                paddingY = mBarPaddingY;
                break;
        }

        // The template must carry BGCUFastDecalCanvas and CanvasGroup on its root, because both
        // are fetched here without null checks.
        GameObject bar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
        mBarCanvas = bar.GetComponent<BGCUFastDecalCanvas>();
        mCanvasGroup = bar.GetComponent<CanvasGroup>();
        mBarCanvas.mTransform.SetParent(parent);
        // Resets the scale after reparenting, so every bar starts at scale 1 under its node.
        mBarCanvas.fdTransform.localScale = Vector3.one;

        // A registered sprite name for this team and owner picks the variant inside the template.
        mBGImg = mBarCanvas.GetSpriteByName(GetHpBGSprite() ?? "bg");
        mHPImg = mBarCanvas.GetSpriteByName(GetHpBarSprite() ?? "hp_bar");
        mHPWhiteImg = mBarCanvas.GetSpriteByName("hp_hit_bar");
        mShieldImg = mBarCanvas.GetSpriteByName(GetShieldBarSprite() ?? "shield_bar");

        // Scales below 1 are raised to 1. With width 100: a scale of 0.8 gives 100 and 1.5 gives
        // 150; the background then gets 150 + paddingX wide and the bar height plus paddingY tall.
        if (fBarScale <= 1f)
            fBarScale = 1f;
        float barWidth = width * fBarScale;
        mHPImg.size = new Vector2(barWidth, mBbarOriginHeight);
        mHPWhiteImg.size = new Vector2(barWidth, mBbarOriginHeight);
        mShieldImg.size = new Vector2(barWidth, mBbarOriginHeight);
        mBGImg.size = new Vector2(barWidth + paddingX, mBbarOriginHeight + paddingY);

        // Start state: full HP, an empty and hidden hit trail, and an empty shield.
        mHPImg.fillAmount = 1f;
        mHPWhiteImg.fillAmount = 0f;
        mHPWhiteImg.SetActive(false);
        mShieldImg.fillAmount = 0f;

        // The bar sits at mInitPos until the first Update while visible moves it to the unit's
        // screen position.
        mBarCanvas.fdTransform.position = new Vector3(mInitPos.x, mInitPos.y, 0f);
        bar.SetActive(true);
    }

    private bool IsAppear()
    {
        // Update uses this to skip hidden bars, so a hidden bar keeps its last position.
        return mBarCanvas.gameObject.activeSelf;
    }

    /// <summary>
    /// With isInMainBarCall only the object is toggled, with no timers or alpha. Otherwise the
    /// wanted state goes into mCurNoMainBarPosShow and the object is toggled only while
    /// mIsInMainBar is false. Showing resets the stay and fade timers and the alpha, so each hit
    /// restarts the attack-show countdown. forceRelease acts only when hiding.
    /// </summary>
    public override void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false)
    {
        if (mBarCanvas == null)
            return;
        if (isInMainBarCall)
        {
            mBarCanvas.gameObject.SetActive(appear);
            return;
        }
        mCurNoMainBarPosShow = appear;
        if (!mIsInMainBar)
        {
            mBarCanvas.gameObject.SetActive(appear);
        }
        if (appear)
        {
            mStayTimer = 0f;
            mFadeTimer = 0f;
            mCanvasGroup.alpha = mBaseAlpha;
        }
        else if (forceRelease)
        {
            Release();
        }
    }

    /// <summary>
    /// The pooled object is returned hidden and at the origin. Nulling the fields lets Create run
    /// again and makes the other methods return early.
    /// </summary>
    public override void Release()
    {
        if (mBarCanvas != null)
        {
            mCanvasGroup.alpha = 0f;
            mBarCanvas.fdTransform.position = Vector3.zero;
            BGObjectPoolManager.Instance.Destroy(mBarCanvas.gameObject);
        }
        mBarCanvas = null;
        mCanvasGroup = null;
        mBGImg = null;
        mHPImg = null;
        mHPWhiteImg = null;
        mShieldImg = null;
        mHPMax = 1f;
        mShieldMax = 0f;
        mIsOldSoldier = false;
        base.Release();
    }

    public override void NotifyShow(eShowType showType)
    {
        if (mBarCanvas == null)
            return;
        // No-show hides the bar. Any other type except attack show appears only when the fog
        // allows it and no delay is pending; all remaining cases start hidden.
        mShowType = showType;
        if (showType == eShowType.eNoneShow)
        {
            AppearHealthBar(false);
        }
        else if (showType != eShowType.eAttackShow && mCanBeShow && mApearDelay <= 0f)
        {
            AppearHealthBar(true);
        }
        else
        {
            // Attack show waits for the first hit.
            AppearHealthBar(false);
        }
    }

    public override void OnHealthBarAttack(float curPoint, float curShieldPoint, bool isFightAdvantage)
    {
        // The fills update even while the fog or the delay keeps the bar hidden, so the bar shows
        // the current HP once it appears.
        if (mBarCanvas == null || mShowType == eShowType.eNoneShow)
            return;
        SetFightAdvantage(mHPWhiteImg, isFightAdvantage);
        SetHealthPointEfx(curPoint, mHPMax, mHPImg, mHPWhiteImg);
        // With mShieldMax 200, a shield of 50 gives 0.25 and 300 is clamped to 1.
        mShieldImg.fillAmount = mShieldMax > 0f ? Mathf.Clamp01(curShieldPoint / mShieldMax) : 0f;
        if (mCanBeShow && mApearDelay <= 0f)
        {
            AppearHealthBar(true);
        }
    }

    public override void OnBecameOldSoldier()
    {
        SetIsOldSoldier(true);
    }

    public override void SetIsOldSoldier(bool isOldSoldier)
    {
        base.SetIsOldSoldier(isOldSoldier);
        // A non-null background name replaces the current background sprite: the old one is hidden
        // and the new one shown; null keeps the current one.
        if (mBarCanvas != null)
        {
            string bgName = GetHpBGSprite();
            if (bgName != null)
            {
                mBGImg.SetActive(false);
                mBGImg = mBarCanvas.GetSpriteByName(bgName);
                mBGImg.SetActive(true);
            }
        }
    }

    public override void Update(Vector3 uiPos)
    {
        if (mBarCanvas == null || mShowType == eShowType.eNoneShow || !mCanBeShow)
            return;

        // The frame that ends the delay only shows the bar; positioning starts the next frame.
        if (mApearDelay > 0f)
        {
            mApearDelay -= Time.deltaTime;
            if (mApearDelay <= 0f && mShowType != eShowType.eAttackShow)
                AppearHealthBar(true);
            return;
        }

        if (!IsAppear())
            return;

        // Follows the given UI position, then lets the base adjust the bar relative to the main
        // bar.
        mBarCanvas.fdTransform.position = uiPos;
        FreshShowByPosInOutMainBar(mBGImg.anchoredPosition3D, mUnitBarHeightInMainBar);
        UpdateHealthPointEfx(mHPWhiteImg);

        // The bar stays for mStayTime and then fades over mFadeTime. With mFadeTime 0.5 and a base
        // alpha of 0.6, at 0.25 s into the fade the alpha is 0.6 × 0.5 = 0.3; at 0.5 s the bar
        // hides.
        if (mShowType == eShowType.eAttackShow)
        {
            mStayTimer += Time.deltaTime;
            if (mStayTimer > mStayTime)
            {
                mFadeTimer += Time.deltaTime;
                mCanvasGroup.alpha = mBaseAlpha * Mathf.Clamp01(1f - mFadeTimer / mFadeTime);
                if (mFadeTimer >= mFadeTime)
                {
                    AppearHealthBar(false);
                }
            }
        }
    }

    public override void OnTeamIdxChange(int teamIdx)
    {
        mTeamIdx = teamIdx;
    }

    public override bool GetIsFogHide()
    {
        // Returns mCanBeShow, so true means the fog currently allows the bar.
        return mCanBeShow;
    }

    /// <summary>
    /// False hides the bar at once. True re-shows it only for show types other than none and attack
    /// show, and only once no delay is pending; an attack-show bar waits for the next hit.
    /// </summary>
    public override void SetIsFogHide(bool isFogVisible)
    {
        if (mBarCanvas == null)
            return;
        mCanBeShow = isFogVisible;
        if (!mCanBeShow)
            AppearHealthBar(false);
        else if (mShowType != eShowType.eNoneShow && mShowType != eShowType.eAttackShow && mApearDelay <= 0f)
            AppearHealthBar(true);
    }
}
