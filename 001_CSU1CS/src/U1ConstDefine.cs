/// <summary>
/// View constants of units: anchor names (an anchor index is a position in U1UnitAnchors), buff
/// display types, colour slots, unit simple states and the texture slots of a material.
/// </summary>
public static class U1ConstDefine
{
    public static readonly string[] U1UnitAnchors = new string[] { "root", "Bip01 Spine1", "weapon_01" };

    public enum BUBuffDispType
    {
        Base = 1,
        UnitEffect = 2,
        CastLineEffect = 3,
        EndAnimation = 4,
    }

    public enum BUColorChangeType
    {
        TOTAL = 8,
    }

    public enum BUState
    {
        Dead = 23,
    }

    [System.Flags]
    public enum U1UnitChangeTexture
    {
        TU_MAT = 1,
        TU_NORMAL = 2,
        TU_EMISSION = 4,
        TU_Skin = 8,
        TU_Stencil = 16,
        TU_DIRECT = 32,
    }
}
