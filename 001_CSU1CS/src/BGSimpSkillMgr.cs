/*
 * Keeps the live simple-skill instances on the client. StartSimpSkill resolves the caster, the
 * target and the skill description, maps the description's skill class to one of seven instance
 * types, and registers the new instance under its skill-instance ID. OnUpdate ticks every instance
 * each frame and drops those whose IsEnd is true. OnBreak passes an interrupt to one instance, but
 * only when the caster net ID matches. The dictionary and the list hold the same instances: the
 * list is for ticking and the dictionary is for lookup by ID, so every add or remove here touches
 * both.
 */
using System.Collections.Generic;
using U3D = UnityEngine;

//singleton
public class BGSimpSkillMgr
{
    private delegate AsyncEventBase SimpSkillFunc(SimpSkillStartParam param);
    /// <summary>
    /// Maps a skill-instance ID to its running instance; used for replacement on a repeated ID and
    /// by OnBreak.
    /// </summary>
    private Dictionary<int, SkillInstBase> skillInsts = new Dictionary<int, SkillInstBase>();
    /// <summary>
    /// Holds the same instances as skillInsts and is the collection OnUpdate iterates.
    /// </summary>
    private List<SkillInstBase> skillInstList = new List<SkillInstBase>();
    private List<int> valueToBeRemove = new List<int>();
   
    /// <summary>
    /// Static table from a description's skillClass to a CreateSkillInst index; every construction
    /// rewrites the same entries.
    /// </summary>
    private static Dictionary<int, int> s_simpSkillTypeMap = new Dictionary<int, int>();

    public BGSimpSkillMgr()//always use the templates
    {
        // The key is CSCSkillCDesc.skillClass and the value is the case number CreateSkillInst
        // switches on.
        s_simpSkillTypeMap[26] = 0;//ST_MELEE
        s_simpSkillTypeMap[1] = 1;//ST_SHOOT
        s_simpSkillTypeMap[2] = 2;//ST_LIGHTNING
        // Index 3 is MultShoot in CreateSkillInst and index 4 is CurveShoot, so skill class 6
        // builds a multi-shot and class 10 builds a curve shot.
        s_simpSkillTypeMap[6] = 3;//ST_MULTSHOOT
        s_simpSkillTypeMap[10] = 4;//ST_CURVESHOOT
        s_simpSkillTypeMap[32] = 5;//ST_REALSHOOT
        s_simpSkillTypeMap[33] = 6;//ST_EJECTION
    }
    
    public BGSimpSkillMgr GetInstance()
    {
        return U1G.s_simpSkillMgr;
    }

    /// <summary>
    /// Builds a fresh instance for an index from s_simpSkillTypeMap; any index outside 0 to 6
    /// yields null.
    /// </summary>
    private SkillInstBase CreateSkillInst(int type)
    {
        switch (type)
        {
            case 0: return new STMeleeAttack();
            case 1: return new STShootAttack();
            case 5: return new STRealShootAttack();
            case 2: return new STLightningAttack();
            case 3: return new STMultShootAttack();
            case 4: return new STCurveShootAttack();
            case 6: return new STEjectionAttack();
            default: return null;
        }
    }

    /// <summary>
    /// Any lookup that fails (a missing object, description, component cache or data controller)
    /// makes the call return without creating an instance.
    /// </summary>
    public void StartSimpSkill(int casterObjID, int targetObjID, int skillID, int skillInstID, int skillSkinID, CSPoint2D targetPosSvr)
    {
        U3D.GameObject caster = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(casterObjID);
        U3D.GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetObjID);
        if (caster == null || target == null)
            return;

        CSCSkillCDesc skillCDesc = CSCGameDB.GetInstance().GetSkillCDesc(skillID);
        CSCSkillCDesc skinSkillCDesc = CSCGameDB.GetInstance().GetSkillCDesc(skillSkinID);
        // A skin description, when one exists for skillSkinID, replaces the base one; skillID is
        // still what goes into param.skillID and the stage lookups.
        if (skinSkillCDesc != null)
            skillCDesc = skinSkillCDesc;

        if (skillCDesc == null)
            return;

        BGCUCompCache casterCUCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache targetCUCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        if (casterCUCompCache == null || targetCUCompCache == null)
            return;

        BGCUDataController casterCDataController = casterCUCompCache.CDataController;
        BGCUDataController targetCDataController = targetCUCompCache.CDataController;

        if (casterCDataController == null || targetCDataController == null)
            return;

        int skillClass = 0;
        // TryGetValue sets skillClass to 0 when the key is absent, so an unmapped class builds a
        // melee instance.
        s_simpSkillTypeMap.TryGetValue(skillCDesc.skillClass, out skillClass);
        // Keeps the index within the seven cases of CreateSkillInst.
        if (skillClass < 0 || skillClass >= 7)
            return;


        SimpSkillStartParam param = new SimpSkillStartParam();
        param.simpSkillMgr = this;
        param.casterObj = caster;
        param.skillCDesc = skillCDesc;
        param.casterNetID = casterCDataController.netID;
        param.targetNetID = targetCDataController.netID;
        param.targetObj = target;
        param.skillID = skillID;
        param.casterObjID = caster.GetInstanceID();
        param.targetObjID = target.GetInstanceID();
        param.targetPosSvr = targetPosSvr;

        if (param.casterObj == null || param.targetObj == null || param.skillCDesc == null)
            return;
   
        SkillInstBase skillInst = CreateSkillInst(skillClass);
        if (skillInst != null)
        {
            param.skillInst = skillInst;
            // param already holds the instance, so the templates can read skillInst.skillInstID
            // from it later.
            skillInst.Init(skillInstID, param, casterObjID, targetObjID, casterCDataController.netID, targetCDataController.netID);
            
            if (!skillInsts.ContainsKey(skillInstID))
            {
                skillInstList.Add(skillInst);
                skillInsts.Add(skillInstID, skillInst);
            }
            else//replace skillinst with the same index
            {
                // The new instance replaces the one registered under the same ID: the old one
                // leaves the list and is never ticked again.
                skillInstList.Remove(skillInsts[skillInstID]);
                skillInstList.Add(skillInst);
                skillInsts[skillInstID] = skillInst;
            }
        }
    }

    public void Realease()
    {
        skillInsts.Clear();
        skillInstList.Clear();
    }

    public void OnUpdate()
    {
        // Walks backwards so that removing the current entry does not shift any entry that has not
        // been visited yet.
        for (int i = skillInstList.Count - 1; i >= 0; --i)
        {
            SkillInstBase inst = skillInstList[i];
            inst.OnUpdate(U3D.Time.deltaTime);
            if (inst.IsEnd())
            {
                skillInstList.Remove(inst);
                // Removes by the instance's own skillInstID, keeping the dictionary in step with
                // the list.
                skillInsts.Remove(inst.skillInstID);
            }
        }
    }

    public void OnGameRestart()
    {
        Realease();
    }

    public void OnBreak(int casterNetID, int skillInstID)
    {
        SkillInstBase skillInst = null;
        skillInsts.TryGetValue(skillInstID, out skillInst);
        // The net ID check keeps a break for one caster from interrupting an instance that reuses
        // the same ID for another caster.
        if (skillInst != null && skillInst.casterNetID == casterNetID)
        {
            skillInst.OnBreak();
        }
    }   
}
