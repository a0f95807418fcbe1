namespace CSU1CS
{
    /// <summary>
    /// Lua 实现的AI模板 (a Lua function handed in through CSGameObjMgr.CreateInst)
    /// </summary>
    public delegate bool CSharpAITemplatesHelper(int netID, int nodeId);

    /// <summary>
    /// Lua 实现的技能效果
    /// </summary>
    public delegate bool CSharpSkillEffectHelper(int netID, int effectID);

    /// <summary>
    /// Lua 实现的BUFF效果触发
    /// </summary>
    public delegate bool CSharpBuffEffectTriggerHelper(int netID, int effectID);

    /// <summary>
    /// Lua 实现的BUFF效果移除
    /// </summary>
    public delegate bool CSharpBuffEffectRemoveHelper(int netID, int effectID);
}
