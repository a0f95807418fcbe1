using UnityEngine;

/// <summary>
/// AR scene scan effect: BeginPlay restarts its particle systems.
/// </summary>
public class ARSceneScanCom : MonoBehaviour
{
    public void BeginPlay()
    {
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; ++i)
        {
            particles[i].Stop();
            particles[i].Play();
        }
    }
}
