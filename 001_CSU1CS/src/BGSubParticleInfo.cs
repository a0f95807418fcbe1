using UnityEngine;

/// <summary>
/// A particle of a BGParticleController pinned to the target's anchor object named anchorPoint.
/// </summary>
[System.Serializable]
public class BGSubParticleInfo
{
    public string anchorPoint;
    public GameObject particle;
    [System.NonSerialized]
    public Transform anchorPointTransform;
}
