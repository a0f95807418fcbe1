// Stand-in for Unity's ParticleSystem: settings and play state are kept; no particle is simulated or drawn.
namespace UnityEngine
{
    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }

    public partial class ParticleSystem : Component
    {
        bool m_Playing;
        bool m_Paused;
        int m_Count;

        public float startSize = 1f;
        public float startSpeed = 5f;
        public float startLifetime = 5f;
        public float startDelay;
        public Color startColor = Color.white;
        public float playbackSpeed = 1f;
        public float emissionRate = 10f;
        public bool loop = true;
        public bool playOnAwake = true;
        public int maxParticles = 1000;
        public ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
        float m_Duration = 5f;
        bool m_EmissionEnabled = true;

        // A system set to play on awake plays from the start.
        public ParticleSystem()
        {
            m_Playing = playOnAwake;
        }

        public float duration { get { return m_Duration; } }
        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isStopped { get { return !m_Playing && !m_Paused; } }
        public int particleCount { get { return m_Count; } }

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        // Modules are views: setting a property on a copy changes the system, as in Unity.
        public partial struct MainModule
        {
            readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public float simulationSpeed { get { return m_System.playbackSpeed; } set { m_System.playbackSpeed = value; } }
            public float duration { get { return m_System.m_Duration; } set { m_System.m_Duration = value; } }
            public bool loop { get { return m_System.loop; } set { m_System.loop = value; } }
        }

        public partial struct EmissionModule
        {
            readonly ParticleSystem m_System;

            internal EmissionModule(ParticleSystem system) { m_System = system; }

            public bool enabled { get { return m_System.m_EmissionEnabled; } set { m_System.m_EmissionEnabled = value; } }
        }

        ParticleSystem[] Targets(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
        }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            foreach (var ps in Targets(withChildren))
            {
                ps.m_Playing = true;
                ps.m_Paused = false;
            }
        }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            foreach (var ps in Targets(withChildren))
            {
                ps.m_Playing = false;
                ps.m_Paused = false;
            }
        }

        public void Pause() { Pause(true); }

        public void Pause(bool withChildren)
        {
            foreach (var ps in Targets(withChildren))
                ps.m_Paused = true;
        }

        public void Clear() { Clear(true); }

        public void Clear(bool withChildren)
        {
            foreach (var ps in Targets(withChildren))
                ps.m_Count = 0;
        }

        public void Emit(int count)
        {
            // Particles never die in this stub. The count grows only through Emit, capped at
            // maxParticles, and goes back to zero only through Clear. In Unity, particleCount also
            // falls as particles reach the end of their lifetime.
            m_Count = Mathf.Min(m_Count + count, maxParticles);
        }
    }
}
