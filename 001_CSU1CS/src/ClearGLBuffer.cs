/*
 * Clears depth and color to black before this camera renders each frame.
 */
using UnityEngine;

public class ClearGLBuffer : MonoBehaviour {
    
    void OnPreRender () {
        GL.Clear(true, true, Color.black);    
    }
}
