using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared helpers of the death displays and simple skills: anchor indices by name, the packing of
/// effect anchor flags, the death reason of a damage reason, and the death display of a unit
/// effect class.
/// </summary>
public static class DeathDisplayUtil
{
    public const string kUnitAnchor_Root = "root";
    public const string kUnitAnchor_Bip01Spine1 = "Bip01 Spine1";

    /// <summary>
    /// Anchor name to its index in U1ConstDefine.U1UnitAnchors.
    /// </summary>
    public static Dictionary<string, int> unitAnchors = BuildUnitAnchors();

    static Dictionary<string, int> BuildUnitAnchors()
    {
        Dictionary<string, int> anchors = new Dictionary<string, int>();
        for (int i = 0; i < U1ConstDefine.U1UnitAnchors.Length; ++i)
        {
            anchors[U1ConstDefine.U1UnitAnchors[i]] = i;
        }
        return anchors;
    }

    /// <summary>
    /// One bit per flag, in argument order: follow the anchor (U1AETABoolAttr.FOLLOW), take its
    /// rotation (ROTATION), its scale (SCALE), go when the unit dies (8), face the target (16);
    /// BGCUEffectController reads them.
    /// </summary>
    public static int PackEfxAnchorAttr(bool b0, bool b1, bool b2, bool b3, bool b4)
    {
        int attr = 0;
        if (b0) attr |= (int)U1AETABoolAttr.FOLLOW;
        if (b1) attr |= (int)U1AETABoolAttr.ROTATION;
        if (b2) attr |= (int)U1AETABoolAttr.SCALE;
        if (b3) attr |= 8;
        if (b4) attr |= 16;
        return attr;
    }

    /// <summary>
    /// Damage reasons 1..12 name the death display rows of the same number; any other reason is
    /// the default death (0).
    /// </summary>
    public static int DmgReason2DeathReason(int dmgReason)
    {
        if (dmgReason < 0 || dmgReason > 12)
        {
            return 0;
        }
        return dmgReason;
    }

    /// <summary>
    /// Lower-priority units (display priority above 1) show their death effects only at Middle
    /// quality or better.
    /// </summary>
    public static bool ShouldPlay(int quality)
    {
        return quality <= (int)CUnitQualityDegree.Middle;
    }

    /// <summary>
    /// The display of a unit effect class: "Devour" and "Disappear" take the body away at once,
    /// every other class plays the effects and fades out (DDFadeOutSimp).
    /// </summary>
    public static DeathDisplayBase GetDeathDisplay(string uefxClass)
    {
        if (uefxClass == "Devour" || uefxClass == "Disappear")
        {
            return new DDDeactivate();
        }
        return new DDFadeOut();
    }

    public static void DoPlayEfxEvent(int gameObjID, string efxPath, string anchorName, Vector3 offset,
        bool followAnchor, bool scaleByAnchor, float duration, bool rotationByAnchor, bool disableWhenDead,
        int quality, int targetInstID, int displayPriority)
    {
        new PlayEfxEvent(gameObjID, efxPath, anchorName, offset, followAnchor, scaleByAnchor, duration,
            rotationByAnchor, disableWhenDead, quality, targetInstID, displayPriority).OnUpdate(0f);
    }

    /// <summary>
    /// Plays the clip on whichever animation controller the unit has.
    /// </summary>
    public static void PlayAnim(int u3dObjID, string animName, float duration)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if (compCache == null)
            return;

        if (compCache.CAnimStateCtrl != null)
        {
            compCache.CAnimStateCtrl.BindStateAnim((int)(BGCAnimState.CAS_STILL), animName, (int)(BGCLayerMask.ALM_COMMON_TRIG));
        }
        else if (compCache.CAnimatorController != null)
        {
            compCache.CAnimatorController.OnAnimatorCommonTrigger(animName);
        }
    }

    public static void DoDeactivateUnitEvent(GameObject obj)
    {
        new DeactivateUnitEvent(obj).OnUpdate(0f);
    }

    public static void DoFadeOutEffectEvent(GameObject obj, float duration)
    {
        new FadeOutEffectEvent(obj, duration).OnUpdate(0f);
    }

    /// <summary>
    /// Effects, animation, then the fade after the description's delay.
    /// </summary>
    class DDFadeOut : DeathDisplayBase
    {
        public override void Init()
        {
            DDFadeOutSimp seq = new DDFadeOutSimp();
            seq.config = config;
            efxEvent = seq;
        }
    }

    class DDDeactivate : DeathDisplayBase
    {
        public override void Init()
        {
            SequenceEvent seq = new SequenceEvent();
            seq.AddEvent(new DeactivateUnitEvent(config.u3dObj));
            efxEvent = seq;
        }
    }
}
