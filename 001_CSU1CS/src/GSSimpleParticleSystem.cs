/*
 * Update drives everything each frame. It advances the clock, decides how many particles to emit,
 * steps and retires pooled particles, then rebuilds one mesh holding every live quad. Refresh and
 * Clear share the particle list with Update, and particles always go back to GSSimpleParticlePool
 * rather than being dropped. OnEnable restarts emission, and OnDisable returns every particle to
 * the pool.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A light particle system of camera-facing quads. After startDelay it emits for duration (again
/// and again when loop is on): emit.rate particles a second, or one burst of emit.burstCount when
/// the rate is 0. Each particle lives startLifetime; its velocity, size and colour follow curves
/// over that life, and its quad is drawn into this object's MeshFilter.
/// </summary>
public class GSSimpleParticleSystem : MonoBehaviour
{
    public enum ParticleSizeMode
    {
        Local,
        Hierarchy,
    }

    [System.Serializable]
    public class Emission
    {
        public float rate = 10;
        public int burstCount = 1;
    }

    [System.Serializable]
    public class VelocityOverTime
    {
        public AnimationCurve x = AnimationCurve.Linear(0, 0, 1, 0);
        public AnimationCurve y = AnimationCurve.Linear(0, 0, 1, 0);
        public AnimationCurve z = AnimationCurve.Linear(0, 0, 1, 0);

        public Vector3 GetVelocity(float t)
        {
            return new Vector3(x.Evaluate(t), y.Evaluate(t), z.Evaluate(t));
        }
    }

    /// <summary>
    /// Size over the life; in Hierarchy mode also scaled by the object's world scale.
    /// </summary>
    [System.Serializable]
    public class SizeOverTime
    {
        public ParticleSizeMode scaleMode = ParticleSizeMode.Local;
        public AnimationCurve x = AnimationCurve.Linear(0, 1, 1, 1);
        public AnimationCurve y = AnimationCurve.Linear(0, 1, 1, 1);
        /// <summary>
        /// Overwritten from transform.lossyScale at the start of every Update, so it is never saved
        /// with the asset.
        /// </summary>
        [System.NonSerialized]
        public Vector3 hierarchyScale = Vector3.one;

        public Vector3 GetSize(float t)
        {
            Vector3 s = new Vector3(x.Evaluate(t), y.Evaluate(t), 1);
            return scaleMode == ParticleSizeMode.Hierarchy ? Vector3.Scale(s, hierarchyScale) : s;
        }
    }

    [System.Serializable]
    public class ColorOverTime
    {
        public bool enable = false;
        public Gradient gradient = new Gradient();

        public Color GetColor(float t)
        {
            return gradient.Evaluate(t);
        }
    }

    /// <summary>
    /// A texture sheet of tilesX * tilesY frames played over the life, row by row from the top.
    /// </summary>
    [System.Serializable]
    public class SheetAnimation
    {
        public int tilesX = 1;
        public int tilesY = 1;
        /// <summary>
        /// One array is reused by every call, so a caller must copy the UVs before calling GetUV
        /// again.
        /// </summary>
        Vector2[] uvs = new Vector2[4];

        public Vector2[] GetUV(float t)
        {
            int count = tilesX * tilesY;
            // With 2x2 tiles and t=0.6, frame is 2, u=0 and v=1-(1+1)*0.5=0, which is the
            // bottom-left tile. At t=1 the frame would be 4, so it is clamped to 3.
            int frame = Mathf.Clamp((int)(t * count), 0, count - 1);
            float w = 1.0f / tilesX, h = 1.0f / tilesY;
            float u = (frame % tilesX) * w;
            // Frame rows count down from the top of the texture, so row 0 starts at v=1-h.
            float v = 1.0f - (frame / tilesX + 1) * h;
            // Same corner order as the particle's quad: bottom-left, top-left, top-right, bottom-right.
            uvs[0] = new Vector2(u, v);
            uvs[1] = new Vector2(u, v + h);
            uvs[2] = new Vector2(u + w, v + h);
            uvs[3] = new Vector2(u + w, v);
            return uvs;
        }
    }

    public float duration = 5;
    public bool loop = true;
    public float startDelay = 0;
    public float startLifetime = 1;
    public float startSpeed = 1;
    public float startSize = 1;
    public Color startColor = Color.white;
    public float gravity = 0;
    public Vector3 rotationSpeed = Vector3.zero;
    public int maxParticles = 100;
    // Particles move with the object instead of staying where they were emitted.
    public bool follow = false;
    public Emission emit = new Emission();
    public VelocityOverTime velocOverTime = new VelocityOverTime();
    public SizeOverTime size = new SizeOverTime();
    public ColorOverTime color = new ColorOverTime();
    public SheetAnimation sheetAnimation = new SheetAnimation();

    /// <summary>
    /// Live particles in emission order; entries are removed in place when their life ends.
    /// </summary>
    List<GSSimpleParticle> mParticles = new List<GSSimpleParticle>();
    bool mEmitting = false;
    bool mBurstDone = false;
    /// <summary>
    /// Seconds since the last Refresh, including the start delay.
    /// </summary>
    float mTime = 0;
    /// <summary>
    /// Fractional particles carried between frames so low rates still emit over time.
    /// </summary>
    float mEmitAcc = 0;
    Mesh mMesh;

    void OnEnable()
    {
        Refresh();
    }

    void OnDisable()
    {
        Clear();
    }

    // Restarts emission from the start, dropping the live particles.
    public void Refresh()
    {
        Clear();
        mEmitting = true;
        mBurstDone = false;
        mTime = 0;
        mEmitAcc = 0;
    }

    // Ends emission; the live particles run out their life.
    public void Stop()
    {
        mEmitting = false;
    }

    public bool IsEmit()
    {
        return mEmitting;
    }

    public Quaternion GetFaceDirection()
    {
        Camera cam = Camera.main;
        return cam != null ? cam.transform.rotation : transform.rotation;
    }

    void Clear()
    {
        for (int i = 0; i < mParticles.Count; i++)
        {
            // Each particle gets OnDestroy before it goes back to the pool, here and in Update
            // alike.
            mParticles[i].OnDestroy();
            GSSimpleParticlePool.Instance.RecycleParticle(mParticles[i]);
        }
        mParticles.Clear();
    }

    void Emit(int count)
    {
        // Once maxParticles are alive, the rest of the requested count is dropped, not queued.
        for (int i = 0; i < count && mParticles.Count < maxParticles; i++)
        {
            GSSimpleParticle p = GSSimpleParticlePool.Instance.CreateParticle();
            p.Reset(transform.position, Vector3.zero, Vector3.zero, rotationSpeed, startLifetime,
                transform.forward * startSpeed, gravity, startLifetime, this, follow);
            mParticles.Add(p);
        }
    }

    void Update()
    {
        float dt = Time.deltaTime;
        mTime += dt;
        size.hierarchyScale = transform.lossyScale;

        float t = mTime - startDelay;
        if (mEmitting && t >= 0)
        {
            // Without looping, emission ends for good after duration; live particles still run out
            // their life.
            if (!loop && t > duration)
            {
                mEmitting = false;
            }
            else if (emit.rate <= 0)
            {
                // A burst fires once, then again at each loop start, caught when t % duration
                // falls below this frame's dt. With duration 5 and dt 0.02, t=5.01 gives 0.01, so
                // it fires.
                if (!mBurstDone || (loop && t % duration < dt))
                {
                    mBurstDone = true;
                    Emit(emit.burstCount);
                }
            }
            else
            {
                // At rate 10 and dt 0.016 the accumulator gains 0.16 a frame, reaching 1.12 on the
                // seventh frame: one particle is emitted and 0.12 is carried over.
                mEmitAcc += emit.rate * dt;
                int count = (int)mEmitAcc;
                mEmitAcc -= count;
                Emit(count);
            }
        }

        // Walking backwards lets RemoveAt drop an entry without skipping the next one.
        for (int i = mParticles.Count - 1; i >= 0; i--)
        {
            mParticles[i].Update(dt, transform.position);
            if (mParticles[i].IsEnd())
            {
                mParticles[i].OnDestroy();
                GSSimpleParticlePool.Instance.RecycleParticle(mParticles[i]);
                mParticles.RemoveAt(i);
            }
        }
        // The mesh is rebuilt every frame, even after emission stops, so dead quads disappear.
        BuildMesh();
    }

    void BuildMesh()
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        // Without a MeshFilter nothing is drawn, but particles are still simulated and recycled.
        if (filter == null)
        {
            return;
        }
        // The mesh is made once and assigned as the shared mesh; later frames only refill it.
        if (mMesh == null)
        {
            mMesh = new Mesh();
            filter.sharedMesh = mMesh;
        }
        // Arrays are sized to the live count, so with no particles the mesh ends up empty.
        int n = mParticles.Count;
        Vector3[] vertices = new Vector3[n * 4];
        Vector2[] uvs = new Vector2[n * 4];
        Color[] colors = new Color[n * 4];
        int[] triangles = new int[n * 6];
        for (int i = 0; i < n; i++)
        {
            GSSimpleParticle p = mParticles[i];
            Vector3[] v = p.GetVertices();
            Vector2[] uv = p.GetUV();
            Color c = p.GetColor();
            for (int k = 0; k < 4; k++)
            {
                vertices[i * 4 + k] = v[k];
                uvs[i * 4 + k] = uv[k];
                colors[i * 4 + k] = c;
            }
            // Each quad is two triangles, (0,1,2) and (0,2,3), over its four corners.
            triangles[i * 6] = i * 4;
            triangles[i * 6 + 1] = i * 4 + 1;
            triangles[i * 6 + 2] = i * 4 + 2;
            triangles[i * 6 + 3] = i * 4;
            triangles[i * 6 + 4] = i * 4 + 2;
            triangles[i * 6 + 5] = i * 4 + 3;
        }
        // Clearing first stops the old triangle indices from pointing past a shorter vertex array
        // while the new data is assigned.
        mMesh.Clear();
        mMesh.vertices = vertices;
        mMesh.uv = uvs;
        mMesh.colors = colors;
        mMesh.triangles = triangles;
    }
}
