/// <summary>
/// What the material lerp events drive: a float property (by id or name), the main alpha, and
/// leaving transparency.
/// </summary>
public interface IMaterialPropertyController
{
    void SetMaterialPropertyFloat(int property, float value);
    void SetMaterialPropertyFloat(string property, float value);
    void ChangeMainAlpha(float alpha);
    void DisableTransparent();
}
