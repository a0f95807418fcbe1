/// <summary>
/// Quality levels of the unit view; Custom turns the effect off.
/// </summary>
public enum BGCULevel
{
    Low = 3,
    Custom = 5,
}
