/// <summary>
/// Kind of a view bullet; the value is the index of the bullet's idle list in BulletInstPool.
/// </summary>
public enum BULLET_TYPE : int
{
    NORM = 0,
    CURVE,
    TRACK,
    REAL,
    EJECTION,
    TAUNT,
}
