using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks an object as an effect of the scene; SceneInfoLoader.SetSceneEffect shows or hides all
/// of them by effect quality.
/// </summary>
public class U1SceneObj : MonoBehaviour
{
    public static List<U1SceneObj> s_sceneEfxs = new List<U1SceneObj>();

    void Awake()
    {
        s_sceneEfxs.Add(this);
        SetVisible(SceneInfoLoader.SceneEffectVisible());
    }

    void OnDestroy()
    {
        s_sceneEfxs.Remove(this);
    }

    public void SetVisible(bool visible)
    {
        Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            renderers[i].enabled = visible;
        }
    }
}
