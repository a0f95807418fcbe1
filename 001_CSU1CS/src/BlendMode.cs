/// <summary>
/// The blend modes StandardShaderController sets up on a Standard-shader material.
/// </summary>
public enum BlendMode
{
    Opaque,
    Transparent,
}
