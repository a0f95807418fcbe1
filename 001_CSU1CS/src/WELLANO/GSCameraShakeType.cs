namespace WELLANO
{
    /// <summary>
    /// How a camera shake moves the camera; handed to Lua as an int.
    /// </summary>
    public enum GSCameraShakeType
    {
        Origin = 0,
    }
}
