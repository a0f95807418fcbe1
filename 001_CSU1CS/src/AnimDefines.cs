/// <summary>
/// Kinds of animator states: a normal state, or one that belongs to an attack.
/// </summary>
public class AnimDefines
{
    public const int ANIM_STATE_TYPE_NORMAL = 0;
    public const int ANIM_STATE_TYPE_IN_ATTACK = 1;
}
