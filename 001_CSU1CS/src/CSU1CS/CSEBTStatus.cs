namespace CSU1CS
{
    /// <remarks>
    /// 行为树节点的执行结果
    /// </remarks>
    public enum CSEBTStatus
    {
        BT_SUCCESS,
        BT_FAILURE,
    }

    /// <summary>
    /// AI模板函数：条件或动作节点
    /// </summary>
    public delegate bool AITemplatesFunc(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc);

    /// <summary>
    /// 引导技能的打断检查
    /// </summary>
    public delegate bool CheckSkillBreakFunc(CSBUCSkillInst skillInst, CSBattleUnit owner);
}
