/*
 * At Start, switches the screen to the configured width and height in fullscreen.
 */
using UnityEngine;

public class ResolutionUtil : MonoBehaviour
{
    public int mobileResolutionW = 1280;
    public int mobileResolutionH = 720;

    void Start()
    {
        Screen.SetResolution(mobileResolutionW, mobileResolutionH, true);
    }
}
