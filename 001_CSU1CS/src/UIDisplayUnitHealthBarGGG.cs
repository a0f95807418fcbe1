/*
 * Keeps one unit's floating health bar in the battle UI in step with the unit's attributes. Create
 * only records the unit id and flags. Each Update uses the unit's position and wave state, or its
 * team and size flags, to decide whether a bar should exist, then builds one through InitHPBarObj
 * or frees it. While a bar exists, Update pins it to the unit's screen position. HpUpdate then
 * redraws the HP, shield, trailing animation and divider marks, and, for units that show MP,
 * MpUpdate redraws the MP fill, each only when its values change. HpUpdate calls Destory once HP
 * reaches zero.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIDisplayUnitHealthBarGGG : UIDisplayHealthBarBaseGGG
{
    /// <summary>
    /// Set by Create and zeroed by Destory; every attribute and state query for this bar goes
    /// through this id.
    /// </summary>
    int mUnitNetId = -1;
    float mHPMax = 0;
    float mMPMax = 0;
    float mSDMax = 0;
    float mMpFillAmount = 0;
    float mLastHPMax = 0;
    float mLastHPSDMax = 0;
    float mHpSDValue = 0;
    GameObject myhpbar = null;
    Image mHpImg = null;
    Image mSDImg = null;
    Image mMpImg = null;
    RectTransform mParentCanvasTransform = null;
    Transform mHpwhile = null;
    Transform mpowerLayer = null;

    bool mIsLockMP = false;
    bool mIsLittleUnit = false;
    bool misRedTeam = false;
    bool mneedshow = false;

    /// <summary>
    /// Width of a full bar in UI units; InitHPBarObj replaces the default with the bar rect width
    /// minus BAR_WIDTH_OFFSET, so a width of 142 gives 142 - 8 = 134.
    /// </summary>
    private float mMaxBarLength = 134;
    private bool misshow = true;

    //血条分片相关
    int MAX_SLIP_NUM = 4;
    /// <summary>
    /// Combined HP and shield points between divider marks; with MAX_SLIP_NUM marks, the layout
    /// caps the max at 500 × 5 = 2500.
    /// </summary>
    int ONE_CELL_HP = 500;
    float BAR_WIDTH_OFFSET = 8;
    float BAR_START_POSX = 4;
    float SLIDE_POS_Y_OFFSET = -3;
    float DOTWEEN_SHORT_TIME = 0.3f;
    float DOTWEEN_TIME = 0.6f;

    BGCUDoTweenAnimation hpwhileDoTween;

    public override void Update(Vector3 uiWorldPos)
    {
        //显示与镇显示满足所有条件才显示
        int posState = BattleLogicUtil.GetUnitGGGPosState(mUnitNetId);
        int waveState = BattleLogicUtil.GetUnitGGGWaveState(mUnitNetId);

        // && binds before ||, so the test reads (posState 2 and waveState 3) or red team or little
        // unit; the last two show the bar whatever the state.
        if (posState == 2 &&
            waveState == 3 || misRedTeam || mIsLittleUnit)
        {
            if (myhpbar == null)
            {
                InitHPBarObj();
            }
        }
        else
        {
            //与镇的状态改变，则隐藏血条
            if (myhpbar != null)
            {
                FreeOneBar(myhpbar);
                myhpbar = null;
            }
        }

        if (myhpbar != null)
        {
            Vector3 namepos = Camera.main.WorldToScreenPoint(uiWorldPos);
            Vector2 namelocalpos;
            // Converts the screen point into the parent canvas's local space, using the UI camera
            // found in InitHPBarObj.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(mParentCanvasTransform, namepos, mUICamera, out namelocalpos);

            myhpbar.transform.localPosition = namelocalpos;

            HpUpdate();

            if (!misRedTeam && !mIsLittleUnit && !mIsLockMP)
            {
                MpUpdate();
            }
        }
    }

    public void HpUpdate()
    {
        // The int casts truncate attribute values before they are stored as floats.
        mHPMax = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 4);
        mSDMax = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 6);
        float hp = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 1);
        float sd = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 3);
        
        if (hp == 0)
        {
            // A dead unit frees its bar and clears its id at once, so no redraw happens.
            Destory();
            return;
        }

        // With no max there is nothing to divide by, so the bar is left as it is.
        if (mHPMax + mSDMax == 0)
        {
            return;
        }

        float tweenTime = DOTWEEN_TIME;
        bool needUpdateSlipPos = false;

        // mLastHPSDMax is the denominator for every width; when the combined max changes, the
        // marks are laid out again and the bar is redrawn even if current HP plus shield did not
        // change.
        if (mLastHPSDMax != mHPMax + mSDMax)
        {
            needUpdateSlipPos = true;
            mLastHPSDMax = mHPMax + mSDMax;
            UpdateMaxHPSlide();
        }

        float newhp = hp + sd;

        if (mHpSDValue != newhp || needUpdateSlipPos)
        {
            if (mHpImg != null)
            {
                float newvalue = newhp / (float)mLastHPSDMax;
                float oldvalue = mHpSDValue / (float)mLastHPSDMax;

                // Large drops animate faster: with a max of 1000, going from 800 to 500 gives 0.8
                // - 0.5 = 0.3 > 0.2, so 0.3 s; rises and small drops take 0.6 s.
                if (oldvalue - newvalue > 0.2)
                {
                    tweenTime = DOTWEEN_SHORT_TIME;
                }
                mHpSDValue = newhp;

                //用BGCDOTweenAnimation来做，处理HP掉值的方块变化
                hpwhileDoTween.CreateHpProgressAnimation(oldvalue * mMaxBarLength, newvalue * mMaxBarLength, tweenTime, mHpwhile);

                float curHpOldHeight = mHpImg.rectTransform.sizeDelta.y;
                float curSDOldHeight = mSDImg.rectTransform.anchoredPosition.y;
                // The shield fill starts where the HP fill ends: HP 300 and shield 200 on a max of
                // 1000 with a 134 bar give widths of 40.2 and 26.8, with the shield at x 4 + 40.2.
                float curHpLength = Mathf.Clamp01(hp / mLastHPSDMax) * mMaxBarLength;
                float curSDLength = Mathf.Clamp01(sd / mLastHPSDMax) * mMaxBarLength;
                mHpImg.rectTransform.sizeDelta = new Vector2(curHpLength, curHpOldHeight);
                mSDImg.rectTransform.sizeDelta = new Vector2(curSDLength, curHpOldHeight);
                mSDImg.rectTransform.anchoredPosition = new Vector2(BAR_START_POSX + curHpLength, curSDOldHeight);
            }
        }
    }
    /// <summary>
    /// Shares mneedshow with SetHpBarLayer and toggles the layer only when the requested state
    /// differs from it.
    /// </summary>
    public void ShowPowerLayer(bool needshow)
    {
        if (myhpbar != null && mpowerLayer != null)
        {
            if (needshow != mneedshow)
            {
                mpowerLayer.gameObject.SetActive(needshow);
                mneedshow = needshow;
            }
        }
    }
    /// <summary>
    /// Looks the layer up by name on each call and loads a sprite only when showing it;
    /// InitHPBarObj calls this with show false, so the layer starts hidden.
    /// </summary>
    public override void SetHpBarLayer(string iconpath, bool show)
    {
        if (myhpbar != null)
        {
            Transform layerTrans = myhpbar.transform.Find("power_layer");

            if (layerTrans != null)
            {
                if (show)
                {
                    Image image = layerTrans.transform.GetComponent<Image>();
                    Sprite imgSprite = LuaUtil.LoadSprite(iconpath, false);

                    image.sprite = imgSprite;
                }

                layerTrans.gameObject.SetActive(show);
                mneedshow = show;
            }
        }
    }
    public void MpUpdate()
    {
        // The fill is cached in mMpFillAmount, so the image is resized only when the fraction
        // moves.
        int mp = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 2);

        float fillv = 0;

        if (mMPMax != 0)
        {
            // mMPMax is a float, so this is float division: 30 of 120 gives 0.25.
            fillv = Mathf.Clamp01(mp / mMPMax);
        }

        if (mMpFillAmount != fillv)
        {
            if (mMpImg != null)
            {
                mMpFillAmount = fillv;
                float curHpOldHeight = mMpImg.rectTransform.sizeDelta.y;
                float curHpLength = mMaxBarLength * mMpFillAmount;
                mMpImg.rectTransform.sizeDelta = new Vector2(curHpLength, curHpOldHeight);
            }
        }
    }

    /// <summary>
    /// Frees the bar and zeroes the id, leaving the flags set by Create in place.
    /// </summary>
    public override void Destory()
    {
        if (myhpbar != null)
        {
            FreeOneBar(myhpbar);
            myhpbar = null;
        }

        mUnitNetId = 0;
    }
    /// <summary>
    /// Places the divider marks slip_1 to slip_4 every ONE_CELL_HP along the bar; the array is
    /// indexed from 1, so slot 0 stays empty.
    /// </summary>
    public  void UpdateMaxHPSlide()
    {
        RectTransform[] hpslip = new RectTransform[MAX_SLIP_NUM + 1];

        //只支持到四格
        for (var i = 1; i <= MAX_SLIP_NUM; i++)
        {
            hpslip[i] = myhpbar.transform.Find("slip_" + i).GetComponent<RectTransform>();
        }

        float hpmax = mLastHPSDMax;
        // The cap keeps marks at least a fifth of the bar apart: any max at or above 2500 puts
        // them at 26.8, 53.6, 80.4 and 107.2, plus the start offset of 4, on a 134 bar.
        if (hpmax >= (float)(ONE_CELL_HP * (MAX_SLIP_NUM + 1)))
        {
            hpmax = ONE_CELL_HP * (MAX_SLIP_NUM + 1);
        }

        // Guards the division below; with hpmax at 1, every mark falls past the end and is hidden.
        if (hpmax == 0)
            hpmax = 1;

        for (var i = 1; i <= MAX_SLIP_NUM; i++)
        {
            if (hpslip[i] != null)
            {
                float pos = mMaxBarLength * ONE_CELL_HP * i / (float)hpmax + BAR_START_POSX;

                // Marks past the bar end are hidden by zero scale: a max of 1200 puts marks at
                // about 59.8 and 115.7, while mark 3 at 171.5 passes 138 and is hidden.
                if (pos >= mMaxBarLength + BAR_START_POSX)
                {
                    hpslip[i].localScale = Vector3.zero;
                }
                else
                {
                    hpslip[i].anchoredPosition3D = new Vector3(pos, SLIDE_POS_Y_OFFSET, 0);
                    hpslip[i].localScale = Vector3.one;
                }
            }
        }
    }

    public void InitHPBarObj() 
    {
        // With zero HP no bar is requested, so myhpbar stays null and the next qualifying Update
        // tries again.
        int curHp = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 1);

        if (curHp == 0)
        {
            return;
        }

        // A null result leaves every field unset, and Update calls this again on the next frame.
        myhpbar = RequestOneBar(misRedTeam, mIsLittleUnit);

        if (myhpbar != null)
        {
            mParentCanvasTransform = myhpbar.transform.parent.GetComponent<RectTransform>();

            mMpFillAmount = 0;
            mMaxBarLength = myhpbar.transform.GetComponent<RectTransform>().rect.width - BAR_WIDTH_OFFSET;
            mHpwhile = myhpbar.transform.Find("hp_while");
            hpwhileDoTween = myhpbar.transform.Find("hp_while").GetComponent<BGCUDoTweenAnimation>();
            mpowerLayer = myhpbar.transform.Find("power_layer");

            // The MP max is read only here, while HpUpdate rereads the HP and shield max on every
            // call.
            mHPMax = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 4);
            mSDMax = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 6);
            mMPMax = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, 5);

            mHpImg = myhpbar.transform.Find("curhp").GetComponent<Image>();
            mSDImg = myhpbar.transform.Find("cursd").GetComponent<Image>();

            mLastHPSDMax = mHPMax + mSDMax;
            UpdateMaxHPSlide();

            if (mHpImg != null && mLastHPSDMax != 0)
            {
                float curHpOldHeight = mHpImg.rectTransform.sizeDelta.y;
                float curSDOldHeight = mSDImg.rectTransform.anchoredPosition.y;

                // The first layout assumes full HP and full shield: HP takes its share of the max
                // and shield fills the rest. That value is recorded so HpUpdate redraws a unit that
                // is not at full.
                mHpSDValue = mLastHPSDMax;
                float curHpLength = Mathf.Clamp01(mHPMax / (float)mLastHPSDMax) * mMaxBarLength;
                mHpImg.rectTransform.sizeDelta = new Vector2(curHpLength, curHpOldHeight);
                mSDImg.rectTransform.sizeDelta = new Vector2(mMaxBarLength - curHpLength, curHpOldHeight);
                mSDImg.rectTransform.anchoredPosition = new Vector2(BAR_START_POSX + curHpLength, curSDOldHeight);
                mHpwhile.GetComponent<RectTransform>().sizeDelta = new Vector2(mMaxBarLength, curHpOldHeight);
            }

            //如果不是英雄，先隐藏蓝条
            if (!misRedTeam && !mIsLittleUnit)
            {
                // MP handling applies only to units that are neither red team nor little: locked
                // MP shows curmp_l; otherwise curmp_l is hidden and the curmp fill starts empty
                // for MpUpdate to grow.
                if (mIsLockMP)
                {
                    myhpbar.transform.Find("curmp_l").localScale = Vector3.one;
                }
                else
                {
                    myhpbar.transform.Find("curmp_l").localScale = Vector3.zero;

                    mMpImg = myhpbar.transform.Find("curmp").GetComponent<Image>();

                    if (mMpImg != null)
                    {
                        float curHpOldHeight = mMpImg.rectTransform.sizeDelta.y;
                        mMpImg.rectTransform.sizeDelta = new Vector2(0, curHpOldHeight);
                    }
                }
            }

            GameObject obj = U1SceneObjs.UICamera;
            
            if (obj != null)
            {
                mUICamera = obj.transform.GetComponent<Camera>();
            }

            SetHpBarLayer("", false);
        }
    }

    public override void Create(Vector3 pos, bool isRedTeam, int unitNetId, bool isLockMP, bool isLittleUnit)
    {
        // Until IsInitBefore reports true nothing is recorded, so later Updates keep using the
        // previous id.
        if (!IsInitBefore())
        {
            return;
        }

        //之前战斗内创建过的先释放
        if (myhpbar != null)
        {
            FreeOneBar(myhpbar);
            myhpbar = null;
        }

        // The bar itself is built by the first Update that passes the visibility test.
        mUnitNetId = unitNetId;
        misRedTeam = isRedTeam;
        mIsLockMP = isLockMP;
        mIsLittleUnit = isLittleUnit;
    }
}
