/// <summary>
/// hp_type of a unit row beside BGLogicConst.eHPType.
/// </summary>
public enum EMHpType
{
    ABYSSBOSS = 6,
}
