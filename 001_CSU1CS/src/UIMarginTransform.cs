/*
 * Holds the per-child margins that UIMarginLayout reads when positioning children.
 */
using UnityEngine;

public class UIMarginTransform : WELLANOMonoBehaviour 
{
    [SerializeField]
    public RectOffset margin;

    void Start()
    {

    }
}
