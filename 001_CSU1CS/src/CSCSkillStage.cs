/// <summary>
/// stage_type values of skill stages that shoot.
/// </summary>
public enum CSCSkillStage
{
    ChantAndSetoff = 1,
    ChantTwoTimes = 2,
}
