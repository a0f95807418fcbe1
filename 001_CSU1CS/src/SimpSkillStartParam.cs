using UnityEngine;

/// <summary>
/// Start data of a client-side simple skill, filled by BGSimpSkillMgr.StartSimpSkill.
/// </summary>
public struct SimpSkillStartParam
{
    public BGSimpSkillMgr simpSkillMgr;
    public SkillInstBase skillInst;
    public GameObject casterObj;
    public GameObject targetObj;
    public int casterObjID;
    public int targetObjID;
    public int casterNetID;
    public int targetNetID;
    public int skillID;
    public CSCSkillCDesc skillCDesc;
    public CSPoint2D targetPosSvr;
}
