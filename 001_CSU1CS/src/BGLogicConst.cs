/// <summary>
/// Logic values the view reads: health bar kinds (hp_type) and unit cache keys.
/// </summary>
public class BGLogicConst
{
    public enum eHPType
    {
        eCommon = 0,
        eTimeDelete = 1,
        eNoVisible = 2,
        eGold = 3,
        eSilver = 4,
        eEnRecord = 5,
    }

    public enum eUnitCacheKey
    {
        left_life = 27,
    }
}
