/*
 * Shows a GM panel of NPC stats, allowing one panel per team at a time. The red and blue panels
 * live in static fields together with the net id of the instance that opened them. An instance may
 * update or clear a panel only while its mNetId matches that stored id, checked by
 * IsNpcInfoCanOpr. Create and ShowNpcInfo take the prefab from the pool, colour and place it by
 * team, and cache its Text children. The UpdateNpcInfo overloads write values into those texts,
 * Update closes the panel on Escape, and Release clears it if the instance still owns it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDisplayNpcInfo : UIDisplayBase
{
    private class NpcInfoItem
    {
        public Text resIdTxt;
        public Text hpTxt;
        public Text mpTxt;
        public Text atkTxt;
        public Text atkSpdTxt;
        public Text atkDisTxt;
        public Text mEnhanceTxt;
        public Text defTxt;
        public Text defPerTxt;
        public Text mdefTxt;
        public Text dodgeTxt;
        public Text hpReTxt;
        public Text buffTxt;
    }

    /// <summary>
    /// Per-instance cache of the panel's text components; it is null before showing and after
    /// clearing.
    /// </summary>
    private NpcInfoItem npcInfoTexts;

    private static string mStrNpcInfoPrefab = "Prefab/UIPrefab/Comm/gm_npcinfo";
    private Transform mNpcInfoMoveNode;
    private RectTransform mNpcInfoRectTrans;

    private int mUnitResId;
    private int mNetId;
    private float mMaxHpValue;
    private float mMaxHDvalue;
    private float mNpcInfoHeight;
    private float mMPValue;
    private float mMaxMP;
    private bool mIsRedTeam;

    /// <summary>
    /// Static team slots shared by every instance; a newer panel for the same team replaces the
    /// older one.
    /// </summary>
    private static Transform mNpcInfoTransRed;
    private static int mHaveInfoRedResID;

    private static int mHaveInfoBlueResID;
    private static Transform mNpcInfoTransBlue;

    /// <summary>
    /// Gates the Escape check in Update.
    /// </summary>
    private bool mHaveNPCInfo;

    public void Create(Camera renderCamera, bool bShow, float height, int resId, int netId, float maxHp, float maxHd, bool isRed, float maxMP)
    {
        mUICamera = renderCamera;
        // The flag is set after ShowNpcInfo because ClearNpcInfo inside it resets the flag to
        // false.
        ShowNpcInfo(bShow, height, resId, netId, maxHp, maxHd, isRed, maxMP);
        mHaveNPCInfo = bShow;
    }

    public void UpdateNpcInfo(float curHp, float curMp, float atk, float atkMax, float atkSpd, float atkDis, float mEnhance, float def, float defPer, float mdef,
        float dodge, float hpRe, int[] buff)
    {
        // Writes only when the team slot and text cache exist and this instance still owns the
        // slot.
        if (GetNpcInfoTrans(mIsRedTeam) == null || npcInfoTexts == null)
            return;

        if (!IsNpcInfoCanOpr())
            return;

        npcInfoTexts.resIdTxt.text = "netid : " + mNetId + "  resid: " + mUnitResId;
        npcInfoTexts.hpTxt.text = "血量： " + curHp + " / " + mMaxHpValue;
        npcInfoTexts.mpTxt.text = "能量： " + curMp;
        npcInfoTexts.atkTxt.text = "攻击力 ：" + atk + " ~ " + atkMax;
        // Attack speed is divided by 10000, so 15000 displays as 1.5.
        npcInfoTexts.atkSpdTxt.text = "攻速： " + atkSpd / 10000f;
        npcInfoTexts.atkDisTxt.text = "攻击距离： " + atkDis;
        npcInfoTexts.mEnhanceTxt.text = "原力增强： " + mEnhance;
        npcInfoTexts.defTxt.text = "物理防御： " + def;
        npcInfoTexts.defPerTxt.text = "物理减伤百分比： " + defPer + "%";
        npcInfoTexts.mdefTxt.text = "原力防御： " + mdef;
        npcInfoTexts.dodgeTxt.text = "闪避： " + dodge + "%";
        npcInfoTexts.hpReTxt.text = "生命恢复： " + hpRe;

        npcInfoTexts.buffTxt.text = "BUFF： ";
        // Each buff id is appended followed by "; "; an empty array leaves only the label.
        for (int i = 0; i < buff.Length; i++)
        {
            npcInfoTexts.buffTxt.text += buff[i] + "; ";
        }
    }

    /// <summary>
    /// Shorter overload that rewrites only the id line and a combined hp/mp line.
    /// </summary>
    public void UpdateNpcInfo(
        float curHp,
        float curHudun,
        float def,
        float sdDef,
        int buffId,
        int aiId,
        float curMP)
    {
        if (GetNpcInfoTrans(mIsRedTeam) == null || npcInfoTexts == null)
            return;

        if (!IsNpcInfoCanOpr())
            return;

        npcInfoTexts.resIdTxt.text = "netid : " + mNetId + "  resid: " + mUnitResId;

        string szCurHp = curHp + " / " + mMaxHpValue;

        string szCurHd = curHudun + " / " + mMaxHDvalue;
        npcInfoTexts.hpTxt.text = "hp: " + szCurHp + "  mp: " + curMP + "/" + mMaxMP;
    }

    public void Update()
    {
        if (!mHaveNPCInfo)
            return;

        // GetKey fires on every frame the key is held, and the forced clear skips the ownership
        // check, so it removes this team's panel whoever opened it.
        if (Input.GetKey(KeyCode.Escape))
            ClearNpcInfo(true);
    }

    public void Release()
    {
        // Clears only if this instance still owns its team's panel.
        ClearNpcInfo();
    }

    private void SetGMNpcInfoPos(Vector3 vecScreenPos)
    {
        if (mNpcInfoRectTrans == null)
            return;

        // The panel is raised by mNpcInfoHeight in screen space, then converted to world space
        // through the UI camera.
        Vector3 offsetScreenPos = new Vector3(vecScreenPos.x, vecScreenPos.y + mNpcInfoHeight, vecScreenPos.z);
        Vector3 temp = mUICamera.ScreenToWorldPoint(offsetScreenPos);
        mNpcInfoRectTrans.position = temp;
    }

    private Transform GetNpcInfoTrans(bool isRed)
    {
        if (isRed)
            return mNpcInfoTransRed;
        else
            return mNpcInfoTransBlue;
    }

    /// <summary>
    /// Stores the panel together with the net id of the instance that now owns it.
    /// </summary>
    private void SetNpcInfoTrans(Transform npcInfoTrans, bool isRed, int netId)
    {
        if (isRed)
        {
            mNpcInfoTransRed = npcInfoTrans;
            mHaveInfoRedResID = netId;
        }
        else
        {
            mNpcInfoTransBlue = npcInfoTrans;
            mHaveInfoBlueResID = netId;
        }
    }

    public void ShowNpcInfo(bool bShow, float height, int resId, int netId, float maxHp, float maxHd, bool isRed, float maxMP)
    {
        mIsRedTeam = isRed;
        if (bShow)
        {
            // Any existing panel for this team is destroyed first, regardless of owner, before
            // this instance takes the slot.
            ClearNpcInfo(true);
            Transform npcInfoTrans = BGObjectPoolManager.Instance.InstantiateGameObject(mStrNpcInfoPrefab).transform;
            SetNpcInfoTrans(npcInfoTrans, mIsRedTeam, netId);

            SetRenderCanvas(npcInfoTrans);

            mNpcInfoHeight = height;


            if (npcInfoTexts == null)
                npcInfoTexts = new NpcInfoItem();

            mNpcInfoMoveNode = npcInfoTrans.Find("node");
            Image npcImage = mNpcInfoMoveNode.GetComponent<Image>();
            mNpcInfoRectTrans = mNpcInfoMoveNode.GetComponent<RectTransform>();

            // Red and blue panels get different tints and fixed anchored positions, with red to
            // the left of blue at the same height.
            if (mIsRedTeam)
            {
                npcImage.color = new Color(0.847f, 0.22f, 0.38f, 1f);
                mNpcInfoRectTrans.anchoredPosition = new Vector2(187, -512);
            }
            else
            {
                npcImage.color = new Color(0.553f, 0.7373f, 0.8275f, 1f);
                mNpcInfoRectTrans.anchoredPosition = new Vector2(589, -512);
            }

            // Each of these child names must exist under "node" in the prefab.
            npcInfoTexts.resIdTxt = mNpcInfoMoveNode.Find("res_id").GetComponent<Text>();
            npcInfoTexts.hpTxt = mNpcInfoMoveNode.Find("hp").GetComponent<Text>();
            npcInfoTexts.mpTxt = mNpcInfoMoveNode.Find("mp").GetComponent<Text>();
            npcInfoTexts.atkTxt = mNpcInfoMoveNode.Find("atk").GetComponent<Text>();
            npcInfoTexts.atkSpdTxt = mNpcInfoMoveNode.Find("atk_speed").GetComponent<Text>();
            npcInfoTexts.atkDisTxt = mNpcInfoMoveNode.Find("atk_distance").GetComponent<Text>();
            npcInfoTexts.mEnhanceTxt = mNpcInfoMoveNode.Find("m_enhance").GetComponent<Text>();
            npcInfoTexts.defTxt = mNpcInfoMoveNode.Find("def").GetComponent<Text>();
            npcInfoTexts.defPerTxt = mNpcInfoMoveNode.Find("def_per").GetComponent<Text>();
            npcInfoTexts.mdefTxt = mNpcInfoMoveNode.Find("mdef").GetComponent<Text>();
            npcInfoTexts.dodgeTxt = mNpcInfoMoveNode.Find("dodge").GetComponent<Text>();
            npcInfoTexts.hpReTxt = mNpcInfoMoveNode.Find("hp_re").GetComponent<Text>();
            npcInfoTexts.buffTxt = mNpcInfoMoveNode.Find("buff_id").GetComponent<Text>();

            // Cached for the text lines written by the UpdateNpcInfo overloads.
            mUnitResId = resId;
            mNetId = netId;
            mMaxHpValue = maxHp;
            mMaxHDvalue = maxHd;
            mMaxMP = maxMP;

            npcInfoTrans.gameObject.SetActive(true);
        }
        else if (!bShow)
        {
            ClearNpcInfo(true);
        }
    }

    /// <summary>
    /// 需要判断UIGmAttribute点击时候又产生一个npc，造成的不正常销毁
    /// </summary>
    private void ClearNpcInfo(bool isNewAdd = false)
    {
        if (!isNewAdd && !IsNpcInfoCanOpr())
            return;

        // Only the panel in this team's slot is destroyed; the static slot is nulled even if it
        // was already empty, while the stored owner id is left unchanged.
        var npcInfoTrans = GetNpcInfoTrans(mIsRedTeam);

        if (npcInfoTrans != null)
        {
            BGObjectPoolManager.Instance.Destroy(npcInfoTrans.gameObject);
            npcInfoTrans = null;
            npcInfoTexts = null;
            mNpcInfoMoveNode = null;
            mNpcInfoRectTrans = null;
        }

        if (mIsRedTeam)
            mNpcInfoTransRed = null;
        else
            mNpcInfoTransBlue = null;

        mHaveNPCInfo = false;
    }

    private bool IsNpcInfoCanOpr()
    {
        // Ownership test: the instance's net id must equal the id recorded for its team's slot.
        if (mIsRedTeam && mNetId != mHaveInfoRedResID)
            return false;
        if (!mIsRedTeam && mNetId != mHaveInfoBlueResID)
            return false;

        return true;
    }
}
