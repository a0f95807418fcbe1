/*
 * Carries a skill id, instance index and target point together.
 */
namespace CSU1CS
{
    /// <remarks>
    /// 技能命中参数
    /// </remarks>
    public struct SkillInstParam
    {
        public int SkillID;
        public int SkillInstIdx;
        public CSPoint2D targetPos;
    }
}
