/*
 * Serializable mapping from a skill id to CSCSkillMapTargetSkill entries, each with a type, a
 * target skill id and two parameters; InitArr sizes the array.
 */
using System;

/* @file CSCSkillMapDesc.cs
*/
[Serializable]
public class CSCSkillMapDesc
{
    public int id;
    public CSCSkillMapTargetSkill[] target_skills;

    public void InitArr(int count)
    {
        target_skills = new CSCSkillMapTargetSkill[count];
    }

}
[Serializable]
public class CSCSkillMapTargetSkill
{
    public int type;
    public int target_skill;

    public int param1;
    public int param2;
}
