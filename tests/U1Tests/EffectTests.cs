/*
 * Tests that start the effects Lua script for each test and call its global functions through
 * Call. Prefabs loaded from Resources are changed in place before Lua instantiates them, so the
 * effects Lua creates carry the particle systems, trails or controllers the test added. Other
 * tests build scene lighting volumes, a unit with a planar shadow, and ghost trails, advance
 * frames, and read back light intensity, property blocks, materials or mesh vertices.
 */
using System;
using GSEnv;
using GSGhostShadow;
using PigeonCoopToolkit.Effects.Trails;
using UnityEngine;
using Xunit;

/// <summary>
/// Effects, particles, look control and scene environment, driven from lua/effects/main.lua through
/// the game's utilities. The prefabs and scene objects that the game's art would hold are built here.
/// </summary>
public class EffectTests : IDisposable
{
    public EffectTests() { LuaRun.Start("effects"); }
    public void Dispose() { LuaRun.Stop(); }

    /// <summary>
    /// Looks up a global Lua function by name and calls it with args; the returned values are
    /// Lua's, with numbers as doubles.
    /// </summary>
    static object[] Call(string fn, params object[] args) { return GSEG.LuaScriptMgr.GetLuaFunction(fn).Call(args); }

    /// <summary>
    /// Makes a child particle system with the given start delay, lifetime, emission rate and loop.
    /// The duration is set through the main module. A rate of 0 gives a system that emits nothing
    /// over time, which the length tests count without its duration.
    /// </summary>
    static ParticleSystem Particle(Transform parent, float delay, float lifetime, float rate, bool loop, float duration = 5f)
    {
        GameObject go = new GameObject("ps");
        go.transform.SetParent(parent);
        ParticleSystem ps = go.AddComponent<ParticleSystem>();
        ps.startDelay = delay;
        ps.startLifetime = lifetime;
        ps.emissionRate = rate;
        ps.loop = loop;
        ParticleSystem.MainModule main = ps.main;
        main.duration = duration;
        return ps;
    }

    // The effect's length and disappear delay, as Lua sees them for a prefab made by build.
    static float[] EffectTimes(string path, Action<Transform> build)
    {
        // build changes the loaded prefab itself, before Lua creates the effect from the same
        // path, so the instance carries those changes.
        build(Resources.Load<GameObject>(path).transform);
        GameObject fx = (GameObject)Call("CreateEffect", path)[0];
        // The Lua EffectTimes gets the instance and its transform and returns the length, then the
        // disappear delay; Convert.ToSingle turns Lua's doubles into floats.
        object[] r = Call("EffectTimes", fx, fx.transform);
        return new[] { Convert.ToSingle(r[0]), Convert.ToSingle(r[1]) };
    }

    [Fact]
    public void EffectLengthAndDisappearDelay()
    {
        float[] t = EffectTimes("Effect/fx_hit", root =>
        {
            Particle(root, 0.2f, 1f, 0f, false);
            Particle(root, 0.2f, 1f, 10f, false, 2f);
            Trail trail = new GameObject("trail").AddComponent<Trail>();
            trail.transform.SetParent(root);
            trail.TrailData.Lifetime = 0.5f;
            trail.TrailData.DisApearTime = 0.3f;
        });
        // Worked: the non-emitting system lasts 0.2 + 1 = 1.2, the emitting one 0.2 + 2 + 1 = 3.2,
        // and the trail 0.5. The length is the largest, 3.2, and the disappear delay 0.8 is the
        // trail's lifetime plus its disappear time, 0.5 + 0.3.
        Assert.Equal(3.2f, t[0], 4);
        Assert.Equal(0.8f, t[1], 4);
    }

    [Fact]
    public void ParticleLengthCountsDelaysAndLoops()
    {
        // A system that emits nothing counts delay plus lifetime, 0.2 + 1 = 1.2. An emitting one
        // adds its duration: 0.5 + 2 + 3 = 5.5.
        Assert.Equal(1.2f, EffectTimes("Effect/fx_burst", root => Particle(root, 0.2f, 1f, 0f, false))[0], 4);
        Assert.Equal(5.5f, EffectTimes("Effect/fx_long", root => Particle(root, 0.5f, 3f, 10f, false, 2f))[0], 4);
        // One looping emitter makes the whole effect endless, reported as -1, even beside a finite
        // system.
        Assert.Equal(-1f, EffectTimes("Effect/fx_loop", root =>
        {
            Particle(root, 0.2f, 1f, 0f, false);
            Particle(root, 0f, 1f, 10f, true);
        })[0]);
        // A looping system whose emission module is off counts for nothing, so the length is 0
        // rather than -1.
        Assert.Equal(0f, EffectTimes("Effect/fx_off", root =>
        {
            ParticleSystem.EmissionModule em = Particle(root, 0f, 1f, 10f, true).emission;
            em.enabled = false;
        })[0]);
    }

    [Fact]
    public void ParticleGroupScalesItsChildren()
    {
        GameObject prefab = Resources.Load<GameObject>("Effect/fx_group");
        prefab.AddComponent<ParticleSystem>();
        prefab.AddComponent<ParticleGroupScaleController>().scale = 2f;
        ParticleSystem child = Particle(prefab.transform, 0f, 1f, 10f, false);
        child.startSize = 0.5f;
        child.startSpeed = 3f;
        child.gameObject.AddComponent<ParticleScaleController>();

        GameObject fx = (GameObject)Call("CreateEffect", "Effect/fx_group")[0];
        // The group scale is seen only after frames pass. At scale 2, the child's start size 0.5
        // becomes 1 and its start speed 3 becomes 6.
        LuaRun.Frames(2);
        ParticleSystem ps = fx.transform.GetChild(0).GetComponent<ParticleSystem>();
        Assert.Equal(1f, ps.startSize, 4);
        Assert.Equal(6f, ps.startSpeed, 4);
    }

    // A group controller on a root with no particle system of its own scales its children and
    // throws nothing, on enable, each frame or on disable.
    [Fact]
    public void ParticleGroupOnPlainRootScalesItsChildren()
    {
        string errors = "";
        // Only exception logs are collected, so warnings or plain logs from the controller do not
        // fail the test.
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception) errors += text + ";"; };
        Application.logMessageReceived += onLog;
        GameObject prefab = Resources.Load<GameObject>("Effect/fx_group_plain");
        prefab.AddComponent<ParticleGroupScaleController>().scale = 2f;
        ParticleSystem child = Particle(prefab.transform, 0f, 1f, 10f, false);
        child.startSize = 0.5f;
        child.gameObject.AddComponent<ParticleScaleController>();

        GameObject fx = (GameObject)Call("CreateEffect", "Effect/fx_group_plain")[0];
        LuaRun.Frames(2);
        float size = fx.transform.GetChild(0).GetComponent<ParticleSystem>().startSize;
        // Deactivating runs the controller's disable path while the handler still listens.
        fx.SetActive(false);
        // The handler is removed before the asserts, so a failing assert does not leave it
        // attached for later tests.
        Application.logMessageReceived -= onLog;
        Assert.Equal(1f, size, 4);
        Assert.Equal("", errors);
    }

    [Fact]
    public void TransparencyAndPlanarShadow()
    {
        GameObject body = new GameObject("body");
        MeshRenderer mr = body.AddComponent<MeshRenderer>();
        body.AddComponent<ObjectTransparentCtrl>();
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        // An alpha of 0.4 is written as is; the 1.5 below is expected to be clamped to 1 in the
        // property block.
        Call("SetTransparent", body, 0.4);
        mr.GetPropertyBlock(block);
        Assert.Equal(0.4f, block.GetFloat("_Transparent"), 4);
        Call("SetTransparent", body, 1.5);
        mr.GetPropertyBlock(block);
        Assert.Equal(1f, block.GetFloat("_Transparent"));

        // The scene's light and environment config, the shadow material asset and a unit.
        new GameObject("sun").AddComponent<Light>().type = LightType.Directional;
        GSSceneEnvConfig cfg = SceneConfig();
        // The shadow material asset is given its shader by name here, before the shadow controller
        // uses it.
        Resources.Load<Material>("Material/PlanarShadow.mat").shader = Shader.Find("U1/PlanarShadow");
        GameObject unit = new GameObject("npc");
        SkinnedMeshRenderer smr = new GameObject("mesh").AddComponent<SkinnedMeshRenderer>();
        smr.transform.SetParent(unit.transform);
        smr.sharedMaterials = new[] { new Material(Shader.Find("U1/Unit")) };
        GSNonCombatUnitShadowCtrl ctrl = unit.AddComponent<GSNonCombatUnitShadowCtrl>();
        LuaRun.Frames(1);

        // Turning the shadow on appends a second, planar-shadow material after the unit's own; the
        // shadow inverse length on it is expected to be 7.68.
        Call("PlanarShadow", ctrl, 2.0, true);
        LuaRun.Frames(1);
        Assert.Equal(new[] { "U1/Unit", "U1/PlanarShadow" }, Array.ConvertAll(smr.sharedMaterials, m => m.shader.name));
        Assert.Equal(7.68f, smr.sharedMaterials[1].GetFloat(ShaderConst._ShadowInvLen), 4);
        // Called with nil and false, the shadow material is removed, leaving only the unit
        // material.
        Call("PlanarShadow", null, 0.0, false);
        LuaRun.Frames(1);
        Assert.Equal(new[] { "U1/Unit" }, Array.ConvertAll(smr.sharedMaterials, m => m.shader.name));
    }

    /// <summary>
    /// The object stays inactive while fields are filled, so the component's Awake and OnEnable run
    /// only once it is fully set up. With lerpSpeed 0.5 and updateInterval 0, each frame moves the
    /// light half way to the target, as the tests below show.
    /// </summary>
    static GSSceneEnvConfig SceneConfig(params GSSceneRegionEnvInfo[] regions)
    {
        GameObject go = new GameObject("GSEnvConfig");
        go.SetActive(false);
        GSSceneEnvConfig cfg = go.AddComponent<GSSceneEnvConfig>();
        cfg.renderSettings = new GSEnvRenderSettings();
        cfg.legacyBloom = new GSEnvLegacyBloom();
        cfg.planarShadowInfo = new GSEnvPlanarShadowInfo();
        cfg.regionEnvInfo = regions;
        cfg.lerpSpeed = 0.5f;
        cfg.updateInterval = 0f;
        go.SetActive(true);
        return cfg;
    }

    /// <summary>
    /// A 20-unit box centred at (x, 0, 0), with a white main light of the given intensity and
    /// default fog settings.
    /// </summary>
    static GSSceneRegionEnvInfo Region(int priority, float intensity, float x)
    {
        GSSceneRegionEnvInfo r = new GSSceneRegionEnvInfo();
        r.priority = priority;
        r.position = new Vector3(x, 0, 0);
        r.size = new Vector3(20, 20, 20);
        r.mainLightSetting = new GSEnvMainLightSettings();
        r.mainLightSetting.mainLightColor = Color.white;
        r.mainLightSetting.mainLightIntensity = intensity;
        r.fogSetting = new GSEnvFogSettings();
        return r;
    }

    // The main light's intensity after each frame, the camera moved by Lua to x first.
    static float[] LightAt(Light sun, float x, int frames)
    {
        // The camera is moved by Lua before any frame runs, so the first reading already reflects
        // the volume at x.
        Call("MoveTo", Camera.main.gameObject, x, 0.0, 0.0);
        float[] seen = new float[frames];
        for (int i = 0; i < frames; i++)
        {
            LuaRun.Frames(1);
            seen[i] = sun.intensity;
        }
        return seen;
    }

    [Fact]
    public void CameraInLightingVolumeEasesMainLight()
    {
        Light sun = new GameObject("sun").AddComponent<Light>();
        sun.type = LightType.Directional;
        sun.color = Color.white;
        sun.intensity = 0f;
        SceneConfig(Region(1, 2f, 0f));
        // Half way from 0 to target 2 each frame: 1, then 1.5, then 1.75.
        Assert.Equal(new[] { 1f, 1.5f, 1.75f }, LightAt(sun, 0f, 3));
    }

    [Fact]
    public void HighestPriorityVolumeHoldingTheCameraWins()
    {
        Light sun = new GameObject("sun").AddComponent<Light>();
        sun.type = LightType.Directional;
        sun.color = Color.white;
        sun.intensity = 1f;
        // Boxes 20 wide: -10..10 (priority 3), 0..20 (1), -5..15 (2); none holds x 40.
        SceneConfig(Region(3, 3f, 0f), Region(1, 5f, 10f), Region(2, 0f, 5f));
        // At x 2, all three boxes hold the camera, and priority 3 (target 3) wins: from 1 the
        // light goes to 2, then 2.5.
        Assert.Equal(new[] { 2f, 2.5f }, LightAt(sun, 2f, 2));
        // At x 12, boxes with priority 1 and 2 hold it; priority 2 (target 0) wins, so the light
        // goes from 2.5 to 1.25.
        Assert.Equal(new[] { 1.25f }, LightAt(sun, 12f, 1));
        // At x 18, only the priority 1 box (target 5) holds it: the light goes from 1.25 to 3.125.
        Assert.Equal(new[] { 3.125f }, LightAt(sun, 18f, 1));
        // Outside every box, the light keeps its last value, 3.125.
        Assert.Equal(new[] { 3.125f }, LightAt(sun, 40f, 1));
    }

    [Fact]
    public void InactiveVolumeIsPassedOver()
    {
        Light sun = new GameObject("sun").AddComponent<Light>();
        sun.type = LightType.Directional;
        sun.color = Color.white;
        sun.intensity = 1f;
        // Both boxes hold x 0; the higher priority one is switched off.
        GSSceneRegionEnvInfo off = Region(3, 3f, 0f);
        off.isActive = false;
        SceneConfig(off, Region(1, 5f, 0f));
        // The active box's target 5 is used: half way from 1 gives 3.
        Assert.Equal(new[] { 3f }, LightAt(sun, 0f, 1));
    }

    [Fact]
    public void VolumeEasesLightmapIntensityToItsTargetWhenTheLightAlreadyMatches()
    {
        Light sun = new GameObject("sun").AddComponent<Light>();
        sun.type = LightType.Directional;
        sun.color = Color.white;
        sun.intensity = 2f;
        // The global lightmap intensity starts at 1, so the volume has a difference to ease from.
        GSShaderGlobalMgr.SetIndirectLightmapIntensity(1f);
        // Light and fog already match the volume; only the lightmap intensity differs.
        GSSceneRegionEnvInfo r = Region(1, 2f, 0f);
        r.mainLightSetting.indirectLightmapIntensity = 0.5f;
        r.fogSetting.fogColor = RenderSettings.fogColor;
        r.fogSetting.fogStartDistance = RenderSettings.fogStartDistance;
        r.fogSetting.fogEndDistance = RenderSettings.fogEndDistance;
        SceneConfig(r);
        LightAt(sun, 0f, 10);
        // Ten frames are expected to bring the eased value within 0.01 of the volume's 0.5.
        Assert.InRange(GSShaderGlobalMgr.GetIndirectLightmapIntensity(), 0.49f, 0.51f);
    }

    // The shadow map's view box is the tight box of the view points in the light's space.
    [Fact]
    public void BoxAroundPointsFitsThemTightly()
    {
        Matrix4x4 toLight = Matrix4x4.TRS(new Vector3(-1f, 0f, 0f), Quaternion.identity, Vector3.one);
        // Worked: the matrix shifts x by -1, so the points become (0,0,0), (2,2,4) and (1,-2,1).
        // Their min is (0,-2,0) and their max (2,2,4), which gives centre (1,0,2) and size
        // (2,4,4).
        Bounds b = GSEnvUtil.GetBoundsContainsPoint(toLight, new[] { new Vector3(1f, 0f, 0f), new Vector3(3f, 2f, 4f), new Vector3(2f, -2f, 1f) });
        Assert.Equal(new Vector3(1f, 0f, 2f), b.center);
        Assert.Equal(new Vector3(2f, 4f, 4f), b.size);
    }

    // A skinned renderer of one triangle.
    static SkinnedMeshRenderer SkinnedTriangle()
    {
        // Three vertices at the origin, right and up, facing back, so each ghost copy adds exactly
        // three vertices.
        SkinnedMeshRenderer smr = new GameObject("mesh").AddComponent<SkinnedMeshRenderer>();
        Mesh mesh = new Mesh();
        mesh.vertices = new[] { Vector3.zero, Vector3.right, Vector3.up };
        mesh.normals = new[] { Vector3.back, Vector3.back, Vector3.back };
        mesh.triangles = new[] { 0, 1, 2 };
        smr.sharedMesh = mesh;
        return smr;
    }

    // A ghost trail for an object with one skinned triangle; the combined ghost mesh (mf) holds
    // ghostCount copies of it.
    static GSGhostShadowRenderer GhostTrail(float interval, float maxLive, out MeshFilter mf)
    {
        // The ghost object is separate from the unit, so its mesh filter holds only the combined
        // copies and vertexCount / 3 counts them.
        GameObject unit = new GameObject("hero");
        SkinnedMeshRenderer smr = SkinnedTriangle();
        smr.transform.SetParent(unit.transform);
        GameObject ghost = new GameObject("ghost");
        mf = ghost.AddComponent<MeshFilter>();
        ghost.AddComponent<MeshRenderer>();
        GSGhostShadowRenderer r = unit.AddComponent<GSGhostShadowRenderer>();
        InitTrail(r, smr, ghost.transform, interval, maxLive);
        return r;
    }

    static void InitTrail(GSGhostShadowRenderer r, SkinnedMeshRenderer smr, Transform ghost, float interval, float maxLive)
    {
        // A single key at value 1, so every curve passed below evaluates to 1.
        AnimationCurve one = new AnimationCurve(new Keyframe(0, 1));
        r.SetBaseData(true, true, 10f, smr, r.transform, ghost, interval, maxLive, 0.5f, 0.15f,
            new Material(Shader.Find("U1/Ghost")), one, one, 0.1f, 5f, one, 0.1f, one, 0.1f, one, 0.1f);
        r.Init();
    }

    static int GhostCopies(float interval, float maxLive)
    {
        GSGhostShadowRenderer r = GhostTrail(interval, maxLive, out MeshFilter mf);
        // Lua walks the unit 0.1 per frame for 20 frames, so it ends at x 2, as the next assert
        // checks before counting copies.
        Call("Walk", r.gameObject, 0.1, 0.0, 20);
        LuaRun.Frames(20);
        Assert.Equal(2f, r.transform.position.x, 3);
        return mf.sharedMesh.vertexCount / 3;
    }

    [Fact]
    public void GhostTrailCountFollowsLiveTimeOverInterval()
    {
        // A live time of 3 over an interval of 0.25 gives 12 copies. At 0.1, the assert expects 20
        // rather than 30.
        Assert.Equal(12, GhostCopies(0.25f, 3f));
        Assert.Equal(20, GhostCopies(0.1f, 3f));
    }

    // Set up in the Inspector (its fields, then Init) with the default alpha curve, the ghost
    // spawned on the first frame is drawn at full alpha.
    [Fact]
    public void InspectorGhostWithTheDefaultCurveIsSeen()
    {
        SkinnedMeshRenderer smr = SkinnedTriangle();
        GameObject ghost = new GameObject("ghost");
        ghost.AddComponent<MeshFilter>();
        MeshRenderer mr = ghost.AddComponent<MeshRenderer>();
        GSGhostShadowRenderer r = smr.gameObject.AddComponent<GSGhostShadowRenderer>();
        r.skinnedMeshRenderer = smr;
        r.rootNode = smr.transform;
        r.ghost = ghost.transform;
        r.sourceGhostMat = new Material(Shader.Find("U1/Ghost"));
        r.intervalTime = 0.02f;
        // Only the fields a user would set in the Inspector are filled before Init; the alpha
        // curve is left at its default.
        r.Init();
        LuaRun.Frames(1);
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        mr.GetPropertyBlock(block);
        // The first entry of the per-copy alpha array is expected to be 1 after one frame.
        Assert.Equal(1f, block.GetFloatArray("_alphaRealtimeArray")[0]);
    }

    [Fact]
    public void GhostTrailInitAgainWithFewerCopiesStartsFromTheFirst()
    {
        // 20 copies, one spawned every 0.1 s: after 50 frames the next spawn is past copy 11.
        GSGhostShadowRenderer r = GhostTrail(0.1f, 3f, out MeshFilter mf);
        LuaRun.Frames(50);
        // Again with 12 copies; the next spawn fills the first copy with the baked triangle.
        InitTrail(r, r.GetComponentInChildren<SkinnedMeshRenderer>(), mf.transform, 0.25f, 3f);
        LuaRun.Frames(10);
        Vector3[] verts = mf.sharedMesh.vertices;
        // 12 copies of 3 vertices give 36 after the second Init.
        Assert.Equal(36, verts.Length);
        // The unit was never moved, so the first copy baked from the triangle at the origin has
        // Vector3.right as its second vertex.
        Assert.Equal(Vector3.right, verts[1]);
    }
}
