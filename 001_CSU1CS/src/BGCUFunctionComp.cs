/// <summary>
/// function_comp of a unit row: the extra part the unit gets.
/// </summary>
public enum BGCUFunctionComp
{
    Devour = 1,
    DroneComp = 2,
}
