/*
 * Flips the camera's image left to right by negating the projection's x axis at start, and inverts
 * culling around each render so faces still draw.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraLRMirror : MonoBehaviour 
{
	void Start () {
        Camera camera = gameObject.GetComponent<Camera>();
        
        camera.ResetWorldToCameraMatrix();

        camera.ResetProjectionMatrix();
        Matrix4x4 proj = camera.projectionMatrix;
        camera.projectionMatrix = proj * Matrix4x4.Scale(new Vector3(-1, 1, 1));
    }

    void OnPreRender()
    {
        GL.invertCulling = true;
    }

    void OnPostRender()
    {
        GL.invertCulling = false;
    }
}
