using UnityEngine;

/// <summary>
/// On event id, a BGParticleController plays enableParticle and stops disableParticle.
/// </summary>
[System.Serializable]
public class BGEventParticleInfo
{
    public BGParticleEventID id;
    public GameObject enableParticle;
    public GameObject disableParticle;
}
