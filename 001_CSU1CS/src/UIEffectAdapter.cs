/*
 * Scales particle start sizes across a hierarchy, either by a custom factor or by the screen's
 * aspect against a design aspect. It also multiplies the node's own scale. The first pass records
 * each system's original size, and later passes scale from those originals, so particle sizes do
 * not compound. The node's localScale is multiplied on every call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIEffectAdapter : WELLANOMonoBehaviour {

	public int designRatioW = 16;

	public int designRatioH = 9;

    private bool mIsInit = false;

    /// <summary>
    /// Holds the original start size of each system, keyed by the system, so every rescale uses the
    /// size it had when first seen.
    /// </summary>
    private Dictionary<ParticleSystem, float> mPSOriginSize = new Dictionary<ParticleSystem, float>();
    private Dictionary<GSSimpleParticleSystem, float> mSPSOriginSize = new Dictionary<GSSimpleParticleSystem, float>();

    public void ApplyAdjustParticleSize(float customScale, bool bHeightAdapterResolution)
    {

        float needScale = customScale;

        if (!bHeightAdapterResolution)
        {
            // At 2340 by 1080 against 16:9, the ratio is 2.1667 / 1.7778, about 1.219, and this is
            // then multiplied by customScale.
            float fXRatio = 1f * Screen.width / Screen.height;
            float fStandarRatio = designRatioW * 1f / designRatioH;

            needScale = fXRatio / fStandarRatio;

            needScale *= customScale;
        }

        // A factor within 1e-6 of 1, such as a 16:9 screen with customScale 1, leaves particle
        // sizes alone. Nothing is recorded then, and later calls record sizes as they find them.
        if (Math.Abs(needScale - 1f) > 0.000001f)
		{
			AdjustParticleSize(transform,needScale);
		}

        mIsInit = true;

        // This multiplies the current scale, so repeated calls compound on the node even though
        // particle sizes are taken from the originals.
        transform.localScale = needScale * transform.localScale;
	}

    /// <summary>
    /// Applies a scale to the recorded original particle sizes. The node's own scale is multiplied
    /// only when bScaleHangNode is set.
    /// </summary>
    public void DynamicScaleParticleSize(float scale, bool bScaleHangNode)
    {
        AdjustParticleSize(transform, scale);

        if (bScaleHangNode)
        {
            transform.localScale = scale * transform.localScale;
        }

        mIsInit = true;
    }

	void AdjustParticleSize(Transform trans ,float needScale )
	{
		if (trans == null) {
			return;
		}
		ParticleSystem ps = trans.GetComponent<ParticleSystem>();
		if (ps != null) {

            float originSize = ps.startSize;
            // During the first pass each system is added once. After that, recorded sizes are
            // reused, and systems seen for the first time are recorded then.
            if (!mIsInit)
            {
                mPSOriginSize.Add(ps, ps.startSize);
            }
            else if (!mPSOriginSize.TryGetValue(ps, out originSize))
            {
                originSize = ps.startSize;
                mPSOriginSize.Add(ps, originSize);
            }
            // The absolute value keeps sizes non-negative when the factor is negative.
            ps.startSize = Mathf.Abs(originSize * needScale);
		}

        GSSimpleParticleSystem psx = trans.GetComponent<GSSimpleParticleSystem>();
        if (psx != null)
        {
           
            float originSize = psx.startSize;
            if (!mIsInit)
            {
                mSPSOriginSize.Add(psx, psx.startSize);
            }
            else if (!mSPSOriginSize.TryGetValue(psx, out originSize))
            {
                originSize = psx.startSize;
                mSPSOriginSize.Add(psx, originSize);
            }

            psx.startSize = Mathf.Abs(originSize * needScale);
        }
		
		// All descendants are visited depth first, so nested effects are scaled too.
		for (int i = 0 ; i < trans.childCount ; ++i)
		{
			AdjustParticleSize(trans.GetChild(i),needScale);
		}
	}
}
