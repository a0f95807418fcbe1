/// <summary>
/// rotate_type of a unit; these keep the unit from turning while it moves (0 turns).
/// </summary>
public enum RotateType
{
    TargetConvert = 1,
    Fix = 2,
    EditorFix = 3,
}
