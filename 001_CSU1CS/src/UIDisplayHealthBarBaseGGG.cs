/*
 * Static fixed-size pool of overhead bars for GGG battles, with red and blue sets in normal and
 * little sizes, each paired with an in-use flag array. InitPrepare must run first. It sizes the
 * arrays, instantiates every prefab under the hp_bar_con container and parks each at INVAILD_POS.
 * RequestOneBar claims the first free slot of the chosen set, and FreeOneBar parks a bar back and
 * clears its flag. DestoryAll destroys every bar and clears isInitPrepare, so InitPrepare is
 * needed again.
 */
using UnityEngine;

public abstract class UIDisplayHealthBarBaseGGG : UIDisplayBase
{
    /// <summary>
    /// Each bar array is index-aligned with its *UseStat array, where true means the slot has been
    /// handed out.
    /// </summary>
    public static GameObject[] hpBarRedArray;

    public static GameObject[] hpBarBlueArray;

    public static bool[] redBarUseStat;

    public static bool[] blueBarUseStat;

    public static GameObject[] hpBarRedLittleArray;

    public static GameObject[] hpBarBlueLittleArray;

    public static bool[] redBarLittleUseStat;

    public static bool[] blueBarLittleUseStat;

    public static bool isInitPrepare = false;

    /// <summary>
    /// Free bars are moved to this far-off local position instead of being deactivated, which keeps
    /// them out of view.
    /// </summary>
    public static Vector3 INVAILD_POS = new Vector3(-10000f, -10000f, 0f);

    public abstract void Update(Vector3 headWorldVec);

    public abstract void SetHpBarLayer(string iconpath, bool show);

    public abstract void Create(Vector3 pos, bool isRedTeam, int unitNetId, bool isLockMP, bool isLittleUnit);

    public abstract void Destory();

    /// <summary>
    /// Lets callers check whether InitPrepare has already run before requesting bars.
    /// </summary>
    public static bool IsInitBefore()
    {
        return isInitPrepare;
    }

    /// <summary>
    /// Requires InitPrepare to have run, since it walks all four arrays. It hands every bar back
    /// through BGObjectPoolManager.Destroy and marks each slot free.
    /// </summary>
    public static void DestoryAll()
    {
        for (int i = 0; i < hpBarRedArray.Length; i++)
        {
            BGObjectPoolManager.Instance.Destroy(hpBarRedArray[i]);
            redBarUseStat[i] = false;
        }
        for (int j = 0; j < hpBarBlueArray.Length; j++)
        {
            BGObjectPoolManager.Instance.Destroy(hpBarBlueArray[j]);
            blueBarUseStat[j] = false;
        }
        for (int k = 0; k < hpBarRedLittleArray.Length; k++)
        {
            BGObjectPoolManager.Instance.Destroy(hpBarRedLittleArray[k]);
            redBarLittleUseStat[k] = false;
        }
        for (int l = 0; l < hpBarBlueLittleArray.Length; l++)
        {
            BGObjectPoolManager.Instance.Destroy(hpBarBlueLittleArray[l]);
            blueBarLittleUseStat[l] = false;
        }
        isInitPrepare = false;
    }

    /// <summary>
    /// Both sizes are per team, so the pool holds 2*MAX_ONETEAM_UNIT_BAR_NUM +
    /// 2*MAX_ONETEAM_UNIT_BAR_LITTLE_NUM bars. For example, 10 and 5 give 30 bars. The leading
    /// slash in GameObject.Find looks for u1_uiroot at the scene root.
    /// </summary>
    public static void InitPrepare(int MAX_ONETEAM_UNIT_BAR_NUM, int MAX_ONETEAM_UNIT_BAR_LITTLE_NUM)
    {
        hpBarRedArray = new GameObject[MAX_ONETEAM_UNIT_BAR_NUM];
        redBarUseStat = new bool[MAX_ONETEAM_UNIT_BAR_NUM];
        hpBarBlueArray = new GameObject[MAX_ONETEAM_UNIT_BAR_NUM];
        blueBarUseStat = new bool[MAX_ONETEAM_UNIT_BAR_NUM];
        hpBarRedLittleArray = new GameObject[MAX_ONETEAM_UNIT_BAR_LITTLE_NUM];
        redBarLittleUseStat = new bool[MAX_ONETEAM_UNIT_BAR_LITTLE_NUM];
        hpBarBlueLittleArray = new GameObject[MAX_ONETEAM_UNIT_BAR_LITTLE_NUM];
        blueBarLittleUseStat = new bool[MAX_ONETEAM_UNIT_BAR_LITTLE_NUM];
        string redPath = "Prefab/UIPrefab/UIBattle/OverHead_FD/ggg_health_bar/ggg_health_bar_red_v2";
        string bluePath = "Prefab/UIPrefab/UIBattle/OverHead_FD/ggg_health_bar/ggg_health_bar_blue_v2";
        string blueLittlePath = "Prefab/UIPrefab/UIBattle/OverHead_FD/ggg_health_bar/ggg_health_bar_blue_little_v2";
        string redLittlePath = "Prefab/UIPrefab/UIBattle/OverHead_FD/ggg_health_bar/ggg_health_bar_red_little_v2";
        GameObject topLayer = GameObject.Find("/u1_uiroot/ui_battle_top_layer_ggg");
        Transform barContainer = topLayer.transform.Find("hp_bar_con");
        for (int i = 0; i < MAX_ONETEAM_UNIT_BAR_NUM; i++)
        {
            hpBarRedArray[i] = BGObjectPoolManager.Instance.InstantiateGameObject(redPath);
            hpBarRedArray[i].transform.SetParent(barContainer.transform);
            hpBarRedArray[i].transform.localScale = Vector3.one;
            hpBarRedArray[i].transform.localPosition = INVAILD_POS;
            redBarUseStat[i] = false;
        }
        for (int j = 0; j < MAX_ONETEAM_UNIT_BAR_NUM; j++)
        {
            hpBarBlueArray[j] = BGObjectPoolManager.Instance.InstantiateGameObject(bluePath);
            hpBarBlueArray[j].transform.SetParent(barContainer.transform);
            hpBarBlueArray[j].transform.localScale = Vector3.one;
            hpBarBlueArray[j].transform.localPosition = INVAILD_POS;
            blueBarUseStat[j] = false;
        }
        for (int k = 0; k < MAX_ONETEAM_UNIT_BAR_LITTLE_NUM; k++)
        {
            hpBarRedLittleArray[k] = BGObjectPoolManager.Instance.InstantiateGameObject(redLittlePath);
            hpBarRedLittleArray[k].transform.SetParent(barContainer.transform);
            hpBarRedLittleArray[k].transform.localScale = Vector3.one;
            hpBarRedLittleArray[k].transform.localPosition = INVAILD_POS;
            redBarLittleUseStat[k] = false;
        }
        for (int l = 0; l < MAX_ONETEAM_UNIT_BAR_LITTLE_NUM; l++)
        {
            hpBarBlueLittleArray[l] = BGObjectPoolManager.Instance.InstantiateGameObject(blueLittlePath);
            hpBarBlueLittleArray[l].transform.SetParent(barContainer.transform);
            hpBarBlueLittleArray[l].transform.localScale = Vector3.one;
            hpBarBlueLittleArray[l].transform.localPosition = INVAILD_POS;
            blueBarLittleUseStat[l] = false;
        }
        isInitPrepare = true;
    }

    /// <summary>
    /// Finds the bar by instance ID, searching red, blue, red little and blue little in that order.
    /// The first match is parked at INVAILD_POS and marked free. A bar found in no array is
    /// ignored.
    /// </summary>
    public static void FreeOneBar(GameObject targetBar)
    {
        for (int i = 0; i < hpBarRedArray.Length; i++)
        {
            if (hpBarRedArray[i].GetInstanceID() == targetBar.GetInstanceID())
            {
                hpBarRedArray[i].transform.localPosition = INVAILD_POS;
                redBarUseStat[i] = false;
                return;
            }
        }
        for (int j = 0; j < hpBarBlueArray.Length; j++)
        {
            if (hpBarBlueArray[j].GetInstanceID() == targetBar.GetInstanceID())
            {
                hpBarBlueArray[j].transform.localPosition = INVAILD_POS;
                blueBarUseStat[j] = false;
                return;
            }
        }
        for (int k = 0; k < hpBarRedLittleArray.Length; k++)
        {
            if (hpBarRedLittleArray[k].GetInstanceID() == targetBar.GetInstanceID())
            {
                hpBarRedLittleArray[k].transform.localPosition = INVAILD_POS;
                redBarLittleUseStat[k] = false;
                return;
            }
        }
        for (int l = 0; l < hpBarBlueLittleArray.Length; l++)
        {
            if (hpBarBlueLittleArray[l].GetInstanceID() == targetBar.GetInstanceID())
            {
                hpBarBlueLittleArray[l].transform.localPosition = INVAILD_POS;
                blueBarLittleUseStat[l] = false;
                break;
            }
        }
    }

    /// <summary>
    /// Chooses the flag and bar arrays from isRed and isLittle, scans for the first free slot,
    /// marks it used and returns its bar. Returns null when every slot in that set is taken. The
    /// bar stays at INVAILD_POS until the caller moves it.
    /// </summary>
    public static GameObject RequestOneBar(bool isRed, bool isLittle)
    {
        bool[] useStats = redBarUseStat;
        GameObject[] bars = hpBarRedArray;
        if (isLittle)
        {
            if (!isRed)
            {
                useStats = blueBarLittleUseStat;
                bars = hpBarBlueLittleArray;
            }
            else
            {
                useStats = redBarLittleUseStat;
                bars = hpBarRedLittleArray;
            }
        }
        else if (!isRed)
        {
            useStats = blueBarUseStat;
            bars = hpBarBlueArray;
        }
        else
        {
            useStats = redBarUseStat;
            bars = hpBarRedArray;
        }
        for (int i = 0; i < useStats.Length; i++)
        {
            if (!useStats[i])
            {
                useStats[i] = true;
                return bars[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The only concrete type this factory returns is UIDisplayUnitHealthBarGGG.
    /// </summary>
    public static UIDisplayHealthBarBaseGGG CreateInstance()
    {
        return new UIDisplayUnitHealthBarGGG();
    }
}
