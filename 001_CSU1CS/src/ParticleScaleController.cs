/*
 * Scales a ParticleSystem's start size and start speed by one factor, in edit mode as well as at
 * runtime. OnEnable caches the system, sets inited, records the system's original start size and
 * speed on the first enable, and resets the startSize and startSpeed fields to those originals on
 * every enable. While inited is set, LateUpdate writes each base value times scale every frame.
 * OnDisable clears inited and writes the originals back, so disabling undoes the scaling.
 */
using UnityEngine;

/// <summary>
/// Particle effect main file
/// </summary>
[ExecuteInEditMode]
public class ParticleScaleController : WELLANOMonoBehaviour
{
    #region Data
    
    private ParticleSystem paticleSystem;
    public bool inited = false;
    
    /// <summary>
    /// 大小属性
    /// </summary>
    public float size = 1.0f;

    /// <summary>
    /// 速度属性
    /// </summary>
    public float startSpeed = 1.0f;

    /// <summary>
    /// 起始大小属性
    /// </summary>
    public float startSize = 1f;

    /// <summary>
    /// 大小缩放比例 
    /// </summary>
    public float scale = 1.0f;
    
    /// <summary>
    /// -1 means not yet recorded; once recorded, these keep the system's own values, so re-enabling
    /// cannot compound earlier scaling.
    /// </summary>
    private float originScale = -1;
    private float originSpeed = -1;
    
    #endregion

    #region API
    private void OnEnable()
    {
        if (paticleSystem == null)
        {
            paticleSystem = GetComponent<ParticleSystem>();
        }
        
        if (paticleSystem == null)
        {
            return;
        }
        
        InitializeIfNeeded();

        if (originScale < 0f)
        {
            originScale = paticleSystem.startSize;
            startSize = paticleSystem.startSize;
        }
        else
        {
            startSize = originScale;
        }
        
        if (originSpeed < 0f)
        {
            originSpeed = paticleSystem.startSpeed;
            startSpeed = paticleSystem.startSpeed;
        }
        else
        {
            startSpeed = originSpeed;
        }
    }

    private void OnDisable()
    {
        inited = false;
        if (paticleSystem == null)
        {
            return;
        }
        paticleSystem.startSize = originScale;
        paticleSystem.startSpeed = originSpeed;
    }

    private void LateUpdate()
    {
        if (!inited)
        {
            return;
        }
        // E.g. an original start size of 0.5 with scale 2 gives 1.0; the base stays 0.5, so scale
        // can change freely from frame to frame.
        paticleSystem.startSize = startSize * scale;
        paticleSystem.startSpeed = startSpeed * scale;
    }
    
    private void InitializeIfNeeded()
    {
        if (paticleSystem == null)
        {
            paticleSystem = GetComponent<ParticleSystem>();
        }
        
        inited = true;
    }
    #endregion
}
