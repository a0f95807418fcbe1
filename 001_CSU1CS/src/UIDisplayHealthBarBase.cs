/*
 * Abstract base for the overhead health bars that hero and unit subclasses draw, with
 * CreateInstance choosing the subclass by bar type. Static state is shared by every instance.
 * Tuning values are read from BGConfigManager by the first constructor call. The root canvas and
 * its child nodes are built lazily by InitRootCanvas. Sprite-name tables are filled through the
 * static Add*Sprite methods and looked up by team and ownership. PreloadHealthBar fills the object
 * pool with bar prefabs ahead of use. Per-instance helpers set the health fill, place a white
 * overlay over the lost segment and shrink it frame by frame, and hide or restore the bar as it
 * crosses a screen-height line.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Subclasses supply creation, per-frame positioning, hit handling, visibility and fog behaviour
/// through the abstract members. They reuse the shared sprite lookup and white-overlay helpers
/// defined here.
/// </summary>
public abstract class UIDisplayHealthBarBase : UIDisplayBase
{
    public enum eBarType
    {
        eUnitHp,
        eHeroHp,
        eBuildingHp,
        eNeutralBigHp,
        eNeutralSmallHp
    }

    public enum eShowType
    {
        eAttackShow = 1,
        eNoneShow,
        eAlwaysShow,
        eForceAlwaysShow
    }

    /// <summary>
    /// Set by the first constructor call after all config reads, so later instances keep the values
    /// already loaded instead of reading them again.
    /// </summary>
    protected static bool mIsReadConfData;

    /// <summary>
    /// Each default below is passed to BGConfigManager.TryGetDouble as the fallback when the
    /// constructor first loads config.
    /// </summary>
    protected static float mBarOriginWidth = 11f;

    protected static float mTechIconOriginX = -69.04f;

    protected static float mBbarOriginHeight = 1f;

    protected static float mBuildBarOriginWidth = 8.5f;

    protected static float mBarPaddingX = 0.9f;

    protected static float mBarPaddingY = 0.9f;

    protected static float mNeutralBigBarPaddingX = 0.9f;

    protected static float mNeutralBigBarPaddingY = 0.9f;

    protected static float mNeutralSmallBarPaddingX = 0.9f;

    protected static float mNeutralSmallBarPaddingY = 0.9f;

    protected static float mBuildingBarPaddingX = 0.9f;

    protected static float mBuildingBarPaddingY = 0.9f;

    protected static float mMyTeamUnitAlpha = 1f;

    protected static float mStayTime = 5f;

    protected static float mFadeTime = 1f;

    protected static float mWhiteShowPercent = 0.05f;

    protected static float mWhiteMoveSpeed = 5f;

    protected static float mHeroBarWidth = 14.6f;

    protected static float mHeroBarHeight = 4f;

    protected static float mHeroMarkHp = 100f;

    protected static float mOtherUnitAlpha = 0.8f;

    protected static float mBarHighLightPadding = 0.6f;

    /// <summary>
    /// These three tables hold sprite names keyed by the small integer codes built in
    /// GetHpBarSprite, GetHpBGSprite and GetShieldBarSprite.
    /// </summary>
    protected static Dictionary<int, string> mUnitHealthSpriteDict = new Dictionary<int, string>();

    protected static Dictionary<int, string> mUnitHealthBGSpriteDict = new Dictionary<int, string>();

    protected static Dictionary<int, string> mUnitHealthShieldSpriteDict = new Dictionary<int, string>();

    /// <summary>
    /// The Add*Sprite methods accept an index only up to and including this value.
    /// </summary>
    private static int MAX_UNIT_SPRITE_COUNT = 4;

    /// <summary>
    /// Path of the prefab bundle asset that InitRootCanvas instantiates as the shared root.
    /// </summary>
    public static string HealthBarRootName = "Prefab/UIPrefab/UIBattle/OverHead/health_bar_root";

    protected bool mRedTeam;

    /// <summary>
    /// Shared root for all bars, created once by InitRootCanvas. The node fields below are its
    /// named children.
    /// </summary>
    public static Transform mUnitBarRoot = null;

    protected static Transform mUnitBuildNode = null;

    protected static Transform mUnitUnitNode = null;

    protected static Transform mHeroNode = null;

    protected static Transform mNeutralNode = null;

    public static Transform mFlyfontNode = null;

    /// <summary>
    /// Screen-height thresholds computed once in the constructor; FreshShowByPosInOutMainBar
    /// compares a bar's y against a threshold of this kind.
    /// </summary>
    protected static float mUnitBarHeightInMainBar = 0f;

    protected static float mHeroBarHeightInMainBar = 0f;

    /// <summary>
    /// Per-instance show/fade timers; Release sets both back to zero.
    /// </summary>
    protected float mStayTimer;

    protected float mFadeTimer;

    protected eShowType mShowType = eShowType.eAttackShow;

    protected bool mIsMyUnit;

    protected bool mIsMyTeam;

    protected bool mIsOldSoldier;

    protected int mUnitNetId;

    /// <summary>
    /// Tint for the white hit overlay when there is no fight advantage; advantageColor is opaque
    /// white.
    /// </summary>
    private static Color normalColor = new Color(1f, 0.8431373f, 0.8431373f, 0.5137255f);

    private static Color advantageColor = new Color(1f, 1f, 1f, 1f);

    protected int mTeamIdx = 1;

    /// <summary>
    /// True while the bar sits below the main-bar threshold. FreshShowByPosInOutMainBar flips it
    /// only on crossing the threshold.
    /// </summary>
    protected bool mIsInMainBar;

    /// <summary>
    /// Whether the bar should be visible when it is outside the main-bar area.
    /// FreshShowByPosInOutMainBar reads it on entering and on leaving.
    /// </summary>
    protected bool mCurNoMainBarPosShow;

    /// <summary>
    /// Snapshot of mCurNoMainBarPosShow taken on entering the main-bar area. It decides whether the
    /// bar is restored on leaving.
    /// </summary>
    protected bool mPrePosMainMainBarShow;

    protected Vector3 mInitPos = Vector3.zero;

    protected Camera renderCamera;

    protected bool isRedTeam;

    protected int unitNetId;

    protected float fBarScale;

    protected float hpMax;

    protected float shieldMax;

    protected float timeMax;

    protected float apearDelay;

    protected bool isMyUnit;

    protected float mpMax;

    protected bool isNeutralHero;

    protected bool isMyTeam;

    /// <summary>
    /// Only the first construction loads config, because mIsReadConfData is static. Each
    /// TryGetDouble call receives the current static value as its fallback, so a missing key keeps
    /// the default.
    /// </summary>
    public UIDisplayHealthBarBase()
    {
        if (!mIsReadConfData)
        {
            mBarOriginWidth = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_bg_width", mBarOriginWidth);
            mBbarOriginHeight = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_bg_height", mBbarOriginHeight);
            mStayTime = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_fade_stay", mStayTime);
            mFadeTime = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_fade_time", mFadeTime);
            mWhiteShowPercent = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_hit_white_percent", mWhiteShowPercent);
            mWhiteMoveSpeed = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_hit_white_speed", mWhiteMoveSpeed);
            mHeroBarWidth = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_bg_width", mHeroBarWidth);
            mHeroBarHeight = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_bg_height", mHeroBarHeight);
            mHeroMarkHp = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_mark_hp", mHeroMarkHp);
            mOtherUnitAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_other_alpha", mOtherUnitAlpha);
            mBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_barpadding_X", mBarPaddingX);
            mBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_barpadding_Y", mBarPaddingY);
            mNeutralBigBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralBig_barpadding_X", mNeutralBigBarPaddingX);
            mNeutralBigBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralBig_barpadding_Y", mNeutralBigBarPaddingY);
            mNeutralSmallBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralSmall_barpadding_X", mNeutralSmallBarPaddingX);
            mNeutralSmallBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralSmall_barpadding_Y", mNeutralSmallBarPaddingY);
            mBuildingBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_building_barpadding_X", mBuildingBarPaddingX);
            mBuildingBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_building_barpadding_Y", mBuildingBarPaddingY);
            mMyTeamUnitAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_mMyTeamUnitAlpha", mMyTeamUnitAlpha);
            mBarHighLightPadding = (float)U1G.BGConfigManager.TryGetDouble("cuui_mBarHighLightPadding", mBarHighLightPadding);
            // Only the y of the interpolated point is kept. The same calculation is repeated below
            // for hero bars with their own four points.
            mUnitBarHeightInMainBar = LuaUIUtil.GetLinearInterpWithPCMobile(new Vector3(100f, -585f, 0f), new Vector3(100f, -402f, 0f), new Vector3(100f, -548f, 0f), new Vector3(100f, -359f, 0f)).y;
            mHeroBarHeightInMainBar = LuaUIUtil.GetLinearInterpWithPCMobile(new Vector3(100f, -582f, 0f), new Vector3(100f, -389f, 0f), new Vector3(100f, -542f, 0f), new Vector3(100f, -353f, 0f)).y;
            mIsReadConfData = true;
        }
    }

    /// <summary>
    /// In a GGG battle this always returns 3, which matches eShowType.eAlwaysShow. Otherwise it
    /// returns the "cuui_hp_showtype" config value truncated to int, defaulting to 1 (eAttackShow).
    /// </summary>
    protected int GetHPShowType()
    {
        if (BattleLogicUtil.CurIsGGGBattle())
        {
            return 3;
        }
        return (int)U1G.BGConfigManager.TryGetDouble("cuui_hp_showtype", 1.0);
    }

    /// <summary>
    /// Only eHeroHp gets the hero subclass. Unit, building and both neutral types all become
    /// UIDisplayUnitHealthBar, which receives the type.
    /// </summary>
    public static UIDisplayHealthBarBase CreateInstance(eBarType eType)
    {
        if (eType == eBarType.eHeroHp)
        {
            return new UIDisplayHeroHealthBar();
        }
        return new UIDisplayUnitHealthBar(eType);
    }

    public abstract void Create(Camera renderCamera, bool isRedTeam, int unitNetId, float fBarScale, float hpMax, float shieldMax, float timeMax, float apearDelay, bool isMyUnit, float mpMax, bool isNeutralHero, bool isMyTeam);

    public abstract void Update(Vector3 uiPos);

    public abstract void OnHealthBarAttack(float curPoint, float curShieldPoint, bool isFightAdvantage);

    public abstract void OnBecameOldSoldier();

    public abstract void NotifyShow(eShowType showType);

    public abstract void OnTeamIdxChange(int teamIdx);

    public abstract void SetIsFogHide(bool isFogVisible);

    public abstract bool GetIsFogHide();

    /// <summary>
    /// Instantiates the root once and caches its five child nodes; later calls do nothing while
    /// mUnitBarRoot is set. Transform.Find yields null for a missing child, and callers that parent
    /// to those nodes rely on them existing.
    /// </summary>
    public static void InitRootCanvas()
    {
        if (mUnitBarRoot == null)
        {
            mUnitBarRoot = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(HealthBarRootName, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
            mUnitBuildNode = mUnitBarRoot.Find("building_node");
            mUnitUnitNode = mUnitBarRoot.Find("unit_node");
            mHeroNode = mUnitBarRoot.Find("hero_node");
            mNeutralNode = mUnitBarRoot.Find("neutral_node");
            mFlyfontNode = mUnitBarRoot.Find("flyfont_node");
            mUnitBarRoot.position = Vector3.zero;
        }
    }

    protected void InitRootBar()
    {
        InitRootCanvas();
    }

    /// <summary>
    /// The base version ignores every argument and just resets state through Release. Subclasses
    /// override it to actually show or hide the bar.
    /// </summary>
    public virtual void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false)
    {
        Release();
    }

    /// <summary>
    /// Resets team, show type, timers and net id to their defaults. mIsMyUnit, mIsOldSoldier and
    /// the main-bar flags are left as they are.
    /// </summary>
    public virtual void Release()
    {
        mRedTeam = false;
        mShowType = eShowType.eAttackShow;
        mStayTimer = 0f;
        mFadeTimer = 0f;
        mUnitNetId = 0;
    }

    public void SetUnitInitPos(Vector3 pos)
    {
        mInitPos = pos;
    }

    /// <summary>
    /// An index above MAX_UNIT_SPRITE_COUNT is ignored; repeating an index overwrites the earlier
    /// sprite name.
    /// </summary>
    public static void AddUnitBarSprite(int index, string sprite)
    {
        if (index <= MAX_UNIT_SPRITE_COUNT)
        {
            mUnitHealthSpriteDict[index] = sprite;
        }
    }

    public static void AddHealthBGSprite(int index, string spriteName)
    {
        if (index <= MAX_UNIT_SPRITE_COUNT)
        {
            mUnitHealthBGSpriteDict[index] = spriteName;
        }
    }

    public static void AddHealthShieldSprite(int index, string spriteName)
    {
        if (index <= MAX_UNIT_SPRITE_COUNT)
        {
            mUnitHealthShieldSpriteDict[index] = spriteName;
        }
    }

    /// <summary>
    /// Warms the pool for one bar type. The int type maps to eBarType in declaration order: 0 unit,
    /// 1 hero, 2 building, 3 neutral big, 4 neutral small. isRedTeam == 1 selects the red prefab
    /// and any other value selects blue; the neutral types ignore it. All count copies are
    /// instantiated at the same time so that count distinct objects exist. Then all but the last
    /// are handed back through BGObjectPoolManager.Destroy, and the last is kept but deactivated.
    /// </summary>
    public static void PreloadHealthBar(int type, int count, int isRedTeam)
    {
        InitRootCanvas();
        // Stops here if the root could not be created, since every case parents bars to its child
        // nodes.
        if (mUnitBarRoot == null)
        {
            return;
        }
        GameObject[] bars = new GameObject[count];
        string path;
        switch ((eBarType)type)
        {
            case eBarType.eHeroHp:
                if (isRedTeam == 1)
                {
                    path = UIDisplayHeroHealthBar.HeroBarRedName;
                }
                else
                {
                    path = UIDisplayHeroHealthBar.HeroBarBlueName;
                }
                for (int j = 0; j < count; j++)
                {
                    GameObject heroBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    heroBar.transform.SetParent(mHeroNode);
                    heroBar.transform.localScale = Vector3.one;
                    heroBar.transform.position = Vector3.zero;
                    bars[j] = heroBar;
                }
                for (int k = 0; k < count - 1; k++)
                {
                    BGObjectPoolManager.Instance.Destroy(bars[k]);
                }
                bars[count - 1].SetActive(value: false);
                // The hero case also loads the mark prefab once, to store its first decal sprite
                // in UIDisplayHeroHealthBar.markSprite before handing the object back.
                GameObject markObject = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(UIDisplayHeroHealthBar.HeroBarMark, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                UIDisplayHeroHealthBar.markSprite = markObject.GetComponent<BGCUFastDecalCanvas>().sprites[0];
                BGObjectPoolManager.Instance.Destroy(markObject);
                break;
            case eBarType.eBuildingHp:
                if (isRedTeam == 1)
                {
                    path = UIDisplayUnitHealthBar.TemplateHealthBarBuildingRed;
                }
                else
                {
                    path = UIDisplayUnitHealthBar.TemplateHealthBarBuildingBlue;
                }
                for (int m = 0; m < count; m++)
                {
                    GameObject buildingBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    buildingBar.transform.SetParent(mUnitBuildNode);
                    buildingBar.transform.localScale = Vector3.one;
                    buildingBar.transform.position = Vector3.zero;
                    // Alpha 0 keeps the preloaded bar invisible even before it is deactivated or
                    // returned.
                    CanvasGroup canvasGroup = buildingBar.GetComponent<CanvasGroup>();
                    if (canvasGroup != null)
                    {
                        canvasGroup.alpha = 0f;
                    }
                    bars[m] = buildingBar;
                }
                for (int n = 0; n < count - 1; n++)
                {
                    BGObjectPoolManager.Instance.Destroy(bars[n]);
                }
                bars[count - 1].SetActive(value: false);
                break;
            case eBarType.eUnitHp:
                if (isRedTeam == 1)
                {
                    path = UIDisplayUnitHealthBar.TemplateHealthBarRed;
                }
                else
                {
                    path = UIDisplayUnitHealthBar.TemplateHealthBarBlue;
                }
                for (int p = 0; p < count; p++)
                {
                    GameObject unitBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    unitBar.transform.SetParent(mUnitUnitNode);
                    unitBar.transform.localScale = Vector3.one;
                    unitBar.transform.position = Vector3.zero;
                    CanvasGroup canvasGroup = unitBar.GetComponent<CanvasGroup>();
                    if (canvasGroup != null)
                    {
                        canvasGroup.alpha = 0f;
                    }
                    bars[p] = unitBar;
                }
                for (int q = 0; q < count - 1; q++)
                {
                    BGObjectPoolManager.Instance.Destroy(bars[q]);
                }
                bars[count - 1].SetActive(value: false);
                break;
            // Both neutral sizes use a single green template each and are parented under the
            // building node, not a neutral one.
            case eBarType.eNeutralBigHp:
                path = UIDisplayUnitHealthBar.TemplateHealthBarNeutralBigGreen;
                for (int r = 0; r < count; r++)
                {
                    GameObject neutralBigBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    neutralBigBar.transform.SetParent(mUnitBuildNode);
                    neutralBigBar.transform.localScale = Vector3.one;
                    neutralBigBar.transform.position = Vector3.zero;
                    CanvasGroup canvasGroup = neutralBigBar.GetComponent<CanvasGroup>();
                    if (canvasGroup != null)
                    {
                        canvasGroup.alpha = 0f;
                    }
                    bars[r] = neutralBigBar;
                }
                for (int s = 0; s < count - 1; s++)
                {
                    BGObjectPoolManager.Instance.Destroy(bars[s]);
                }
                bars[count - 1].SetActive(value: false);
                break;
            case eBarType.eNeutralSmallHp:
                path = UIDisplayUnitHealthBar.TemplateHealthBarNeutralSmallGreen;
                for (int i = 0; i < count; i++)
                {
                    GameObject neutralSmallBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(path, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    neutralSmallBar.transform.SetParent(mUnitBuildNode);
                    neutralSmallBar.transform.localScale = Vector3.one;
                    neutralSmallBar.transform.position = Vector3.zero;
                    CanvasGroup canvasGroup = neutralSmallBar.GetComponent<CanvasGroup>();
                    if (canvasGroup != null)
                    {
                        canvasGroup.alpha = 0f;
                    }
                    bars[i] = neutralSmallBar;
                }
                for (int l = 0; l < count - 1; l++)
                {
                    BGObjectPoolManager.Instance.Destroy(bars[l]);
                }
                bars[count - 1].SetActive(value: false);
                break;
        }
        bars = null;
    }

    public virtual void SetIsOldSoldier(bool isOldSoldier = true)
    {
        mIsOldSoldier = isOldSoldier;
    }

    /// <summary>
    /// The key combines team and ownership as (team-1)*2 + owner. Red with another owner gives 1,
    /// red and mine gives 2, blue with another owner gives 3, blue and mine gives 4. Returns null
    /// when that key was never registered.
    /// </summary>
    protected string GetHpBarSprite()
    {
        int teamIndex = 1;
        if (!mRedTeam)
        {
            teamIndex = 2;
        }
        int ownerIndex = 1;
        if (mIsMyUnit)
        {
            ownerIndex = 2;
        }
        int key = (teamIndex - 1) * 2 + ownerIndex;
        if (mUnitHealthSpriteDict.TryGetValue(key, out string value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// The key is 1 for red and 2 for blue, plus 2 for an old soldier. For example, a blue old
    /// soldier looks up key 4.
    /// </summary>
    protected string GetHpBGSprite()
    {
        int teamIndex = 1;
        if (!mRedTeam)
        {
            teamIndex = 2;
        }
        int key = teamIndex;
        if (mIsOldSoldier)
        {
            key += 2;
        }
        if (mUnitHealthBGSpriteDict.TryGetValue(key, out string value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// Uses the same team and ownership key mapping as GetHpBarSprite, but reads the shield table.
    /// </summary>
    protected string GetShieldBarSprite()
    {
        int teamIndex = 1;
        if (!mRedTeam)
        {
            teamIndex = 2;
        }
        int ownerIndex = 1;
        if (mIsMyUnit)
        {
            ownerIndex = 2;
        }
        int key = (teamIndex - 1) * 2 + ownerIndex;
        if (mUnitHealthShieldSpriteDict.TryGetValue(key, out string value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// Sets the health fill to cur/max clamped to 0..1. When the fill dropped by more than
    /// mWhiteShowPercent, it lays the white image over the lost part. Example: old fill 0.8, cur
    /// 300, max 1000 gives new 0.3 and lost 0.5. The white image then starts size.x*0.3 to the
    /// right of the health image and has fill 0.5. A heal clamps lost to 0, and a drop within the
    /// threshold leaves the white image untouched.
    /// </summary>
    protected void SetHealthPointEfx(float curPoint, float maxPoint, BGCUFastDecalSprite mPointImg, BGCUFastDecalSprite mWhitePointImg)
    {
        if (!(null == mWhitePointImg))
        {
            float oldFill = mPointImg.fillAmount;
            float newFill = Mathf.Clamp01(curPoint / maxPoint);
            mPointImg.fillAmount = newFill;
            float lostFill = Mathf.Clamp01(oldFill - newFill);
            if (lostFill > mWhiteShowPercent)
            {
                float offsetX = mPointImg.size.x * newFill;
                mWhitePointImg.anchoredPosition = mPointImg.anchoredPosition + new Vector2(offsetX, 0f);
                mWhitePointImg.fillAmount = lostFill;
                mWhitePointImg.SetActive(active: true);
            }
        }
    }

    /// <summary>
    /// Only recolours the white overlay; its position and fill are set by SetHealthPointEfx.
    /// </summary>
    protected void SetFightAdvantage(BGCUFastDecalSprite mWhitePointImg, bool isFightAdvantage)
    {
        if (isFightAdvantage)
        {
            mWhitePointImg.color = advantageColor;
        }
        else
        {
            mWhitePointImg.color = normalColor;
        }
    }

    /// <summary>
    /// Meant to run every frame: it shrinks the white overlay by mWhiteMoveSpeed world units per
    /// second, converted into a fraction of the sprite width. Example: speed 5, deltaTime 0.02 and
    /// width 10 give a fill drop of 0.01. The image is hidden once the unclamped fill reaches 0 or
    /// below.
    /// </summary>
    protected void UpdateHealthPointEfx(BGCUFastDecalSprite hitImg)
    {
        if (!(hitImg == null))
        {
            float moveDistance = mWhiteMoveSpeed * Time.deltaTime;
            float fillDelta = moveDistance / hitImg.size.x;
            float newFill = hitImg.fillAmount - fillDelta;
            hitImg.fillAmount = Mathf.Clamp01(newFill);
            if (newFill <= 0f)
            {
                hitImg.SetActive(active: false);
            }
        }
    }

    /// <summary>
    /// Acts only when the bar crosses the threshold; repeated calls on the same side change
    /// nothing. On entering (y below barHeightInMain) it records whether the bar was meant to show
    /// and hides it if so. On leaving, it shows the bar again only if it was meant to show both
    /// when it entered and now.
    /// </summary>
    public void FreshShowByPosInOutMainBar(Vector3 anchoredPos, float barHeightInMain)
    {
        if (anchoredPos.y < barHeightInMain)
        {
            if (!mIsInMainBar)
            {
                mIsInMainBar = true;
                mPrePosMainMainBarShow = mCurNoMainBarPosShow;
                if (mPrePosMainMainBarShow)
                {
                    AppearHealthBar(appear: false, forceRelease: false, isInMainBarCall: true);
                }
            }
        }
        else if (mIsInMainBar)
        {
            if (mPrePosMainMainBarShow && mCurNoMainBarPosShow)
            {
                AppearHealthBar(appear: true, forceRelease: false, isInMainBarCall: true);
            }
            mIsInMainBar = false;
        }
    }
}
