/*
 * Each Update copies this controller's scale to every ParticleScaleController gathered under it,
 * before their LateUpdate applies it that same frame.
 */
using UnityEngine;

public class ParticleGroupScaleController : ParticleScaleController
{
    private ParticleScaleController[] subScaleCtrl;

    private void Start()
    {
        // Gathered once and including this object's own controller, so children added later are
        // not scaled.
        subScaleCtrl = GetComponentsInChildren<ParticleScaleController>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (subScaleCtrl == null)
        {
            return;
        }

        int length = subScaleCtrl.Length;
        for (int index = 0; index < length; ++index)
        {
            subScaleCtrl[index].scale = scale;
        }
    }
}
