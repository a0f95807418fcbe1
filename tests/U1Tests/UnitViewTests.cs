using UnityEngine;
using Xunit;

/// <summary>
/// The unit view (BGCUCompCache and its parts) driven from Lua by object id: lua/unitview/main.lua.
/// </summary>
public class UnitViewTests
{
    static void StartBattle()
    {
        LuaRun.Start("unitview");
        LuaRun.Eval("Test = true");
        PreparePrefabs();
        LuaRun.Eval("Setup()");
    }

    // The battle ends as the game ends it, so that nothing of it runs on in later tests.
    static void Stop()
    {
        LuaRun.Eval("Teardown()");
        LuaRun.Stop();
    }

    // The unit prefabs' own content (the stand-in's placeholder assets are blank): u901 carries legacy
    // clips and a mesh, u902 an Animator and its turret joint. A placeholder can outlive a test, so
    // a component it already has is not added again.
    internal static void PreparePrefabs()
    {
        GameObject u901 = Prefab("Prefab/Unit/u901");
        if (u901.GetComponent<Animation>() == null)
        {
            Animation anim = u901.AddComponent<Animation>();
            AddClip(anim, "u901_run01", WrapMode.Loop);
            AddClip(anim, "u901_attack01", WrapMode.Once);
            u901.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard"));
        }
        GameObject u902 = Prefab("Prefab/Unit/u902");
        if (u902.GetComponent<Animator>() == null)
        {
            u902.AddComponent<Animator>();
        }
        // One fresh joint: a child left from an earlier test's scene is taken off first.
        for (int i = u902.transform.childCount - 1; i >= 0; i--)
        {
            u902.transform.GetChild(i).SetParent(null);
        }
        new GameObject("Bip01 Spine1").transform.SetParent(u902.transform);
    }

    // The prefab the game loads for a unit path at the current resource quality.
    internal static GameObject Prefab(string path, BGPoolEntry.ResType type = BGPoolEntry.ResType.RT_Unit)
    {
        return Resources.Load<GameObject>(BGResCacheManager.Instance.GetResPath(path, type));
    }

    static void AddClip(Animation anim, string name, WrapMode mode)
    {
        AnimationClip clip = new AnimationClip();
        clip.length = 1f;
        clip.wrapMode = mode;
        anim.AddClip(clip, name);
    }

    static GameObject Go(string unit)
    {
        return (GameObject)LuaRun.Eval("return " + unit + ".go")[0];
    }

    static object[] Eval(string chunk)
    {
        return LuaRun.Eval("return " + chunk);
    }

    [Fact]
    public void UnitIsAssembledFromItsConfigRowsAndFoundByNetID()
    {
        StartBattle();
        object[] unit = Eval("Parts(A)");
        object[] turret = Eval("Parts(T)");
        object[] registry = Eval("Registry()");
        Vector3 box = Go("A").GetComponent<BoxCollider>().size;
        Stop();
        Assert.Equal(new object[] { true, false, false, true }, unit);
        Assert.Equal(new object[] { false, true, true, true }, turret);
        Assert.Equal(true, registry[0]);
        Assert.Equal(0L, System.Convert.ToInt64(registry[1]));
        Assert.Equal(new Vector3(1f, 3f, 1f), box);
    }

    // Rebuilt as a unit without a collider (902) it has none; rebuilt again as 901 it has one.
    [Fact]
    public void RebuiltUnitHasOnlyItsOwnCollider()
    {
        StartBattle();
        LuaRun.Eval("Rebuild(A, 902)");
        int asTurret = Go("A").GetComponents<BoxCollider>().Length;
        LuaRun.Eval("Rebuild(A, 901) Rebuild(A, 901)");
        int again = Go("A").GetComponents<BoxCollider>().Length;
        Stop();
        Assert.Equal(1, again);
        Assert.Equal(0, asTurret);
    }

    // In AR mode a rebuilt unit has the one fade-in of its last build.
    [Fact]
    public void RebuiltUnitInARModeHasOneFadeIn()
    {
        StartBattle();
        LuaRun.Eval("ARMode(true) Rebuild(A, 901) Rebuild(A, 901) ARMode(false)");
        int fadeIns = Go("A").GetComponents<FadeInComponent>().Length;
        Stop();
        Assert.Equal(1, fadeIns);
    }

    [Fact]
    public void TransformFollowsTheBattleUnitOnTheTerrain()
    {
        StartBattle();
        LuaRun.Eval("MoveTo(A, 14, 23)");
        LuaRun.Frames(30);
        object[] pos = Eval("Pos(A)");
        Stop();
        Assert.Equal(14.0, System.Convert.ToDouble(pos[0]), 2);
        Assert.Equal(6.2, System.Convert.ToDouble(pos[1]), 2);
        Assert.Equal(23.0, System.Convert.ToDouble(pos[2]), 2);
    }

    // A target 70 degrees off with a 45 degree sight turns the body by the 25 beyond it.
    [Fact]
    public void BodyTurnsOnlyByWhatLiesBeyondItsSight()
    {
        StartBattle();
        LuaRun.Frames(20);
        double x = 10 + 10 * System.Math.Sin(70 * System.Math.PI / 180);
        double z = 20 + 10 * System.Math.Cos(70 * System.Math.PI / 180);
        double yaw = System.Convert.ToDouble(Eval(string.Format(System.Globalization.CultureInfo.InvariantCulture, "MinTurn(A, {0}, {1}, 45)", x, z))[0]);
        Stop();
        Assert.Equal(25.0, yaw, 1);
    }

    // Born facing east (yaw 90) and moving east, the unit goes straight: it turns to neither side.
    [Fact]
    public void UnitMovingTheWayItFacesHasNoTurnDirection()
    {
        StartBattle();
        LuaRun.Frames(20);
        LuaRun.Eval("TurretBorn(A, 40, 20) MoveTo(A, 14, 20)");
        LuaRun.Frames(5);
        double yaw = System.Convert.ToDouble(Eval("Yaw(A.go)")[0]);
        float direction = Go("A").GetComponent<BGCUCompCache>().CDataController.direction;
        Stop();
        Assert.Equal(90.0, yaw, 1);
        Assert.Equal(0f, direction, 2);
    }

    // The next smooth turn starts from the body's turned yaw (25), not from where it faced before.
    [Fact]
    public void SmoothTurnAfterAMinTurnStartsFromTheTurnedBody()
    {
        StartBattle();
        LuaRun.Frames(20);
        double x = 10 + 10 * System.Math.Sin(70 * System.Math.PI / 180);
        double z = 20 + 10 * System.Math.Cos(70 * System.Math.PI / 180);
        LuaRun.Eval(string.Format(System.Globalization.CultureInfo.InvariantCulture, "MinTurn(A, {0}, {1}, 45)", x, z));
        LuaRun.Eval("TurnTo(A, 40)");
        LuaRun.Frames(1);
        double yaw = System.Convert.ToDouble(Eval("Yaw(A.go)")[0]);
        Stop();
        Assert.InRange(yaw, 25.5, 40.5);
    }

    [Fact]
    public void AttackTriggersTheClipOrTheAnimatorTrigger()
    {
        StartBattle();
        Animator animator = Go("T").GetComponent<Animator>();
        LuaRun.Eval("AnimatorState(T, 6)");
        bool attackEvent = animator.GetBool("Attack");
        LuaRun.Eval("Attack(A, 'attack01') Attack(T, 'attack02')");
        LuaRun.Frames(1);
        bool clip = Go("A").GetComponent<Animation>().IsPlaying("u901_attack01");
        bool trigger = animator.GetBool("Attack02");
        Stop();
        Assert.True(attackEvent);
        Assert.True(clip);
        Assert.True(trigger);
    }

    [Fact]
    public void HigherPriorityClipPlaysThenTheLowerOneResumes()
    {
        StartBattle();
        Animation anim = Go("A").GetComponent<Animation>();
        LuaRun.Eval("Prio(A, 'u901_run01', -2) Prio(A, 'u901_attack01', 0)");
        LuaRun.Frames(1);
        bool attackFirst = anim.IsPlaying("u901_attack01");
        LuaRun.Frames(35);
        bool runAfter = anim.IsPlaying("u901_run01");
        Stop();
        Assert.True(attackFirst);
        Assert.True(runAfter);
    }

    // A unit driven by an Animator has no priority clips: playing or updating one does nothing.
    [Fact]
    public void PriorityClipCallsOnAnAnimatorUnitAreIgnored()
    {
        StartBattle();
        System.Exception error = Record.Exception(() => LuaRun.Eval(
            "Prio(T, 'u902_run01', 0) LuaObjectUtil.AnimPrioCtrlUpdateAnim(T.id, 'u902_run01', 2)"));
        Stop();
        Assert.Null(error);
    }

    // Move speed 6 against the unit's base 3 runs the clip at 2; at double logic speed at 4, not 8.
    [Fact]
    public void RunClipTakesTheLogicSpeedOnce()
    {
        StartBattle();
        LuaRun.Eval("A.attrs[36] = 6");
        LuaRun.Frames(1);
        LuaRun.Eval("Run(A)");
        LuaRun.Frames(1);
        float normal = Go("A").GetComponent<Animation>()["u901_run01"].speed;
        LuaRun.Eval("LogicSpeed(2) B = AddUnit(12, 1, 10, 40, 901) B.attrs[36] = 6");
        LuaRun.Frames(1);
        LuaRun.Eval("Run(B)");
        LuaRun.Frames(1);
        float fast = Go("B").GetComponent<Animation>()["u901_run01"].speed;
        LuaRun.Eval("LogicSpeed(1)");
        Stop();
        Assert.Equal(2f, normal, 3);
        Assert.Equal(4f, fast, 3);
    }

    [Fact]
    public void StoppingOneClipLeavesTheOtherPlaying()
    {
        StartBattle();
        Animation anim = Go("A").GetComponent<Animation>();
        LuaRun.Eval("Prio(A, 'u901_run01', -2)");
        LuaRun.Frames(1);
        LuaRun.Eval("StopClip(A, 'u901_attack01')");
        bool runPlays = anim.IsPlaying("u901_run01");
        Stop();
        Assert.True(runPlays);
    }

    [Fact]
    public void ColourSlotsAverageAndATimedSlotResets()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        LuaRun.Eval("Color(A, 0, 1, 0, 0, 1, -100) Color(A, 1, 0, 0, 1, 0.5, 2)");
        renderer.GetPropertyBlock(block);
        Color both = block.GetColor(ShaderConst._Color);
        LuaRun.Frames(61);
        renderer.GetPropertyBlock(block);
        Color afterReset = block.GetColor(ShaderConst._Color);
        LuaRun.Eval("Color(A, 0, 0, 0, 0, 0, -100)");
        renderer.GetPropertyBlock(block);
        Color reverted = block.GetColor(ShaderConst._Color);
        Stop();
        Assert.Equal(new Color(0.5f, 0f, 0.5f, 0.75f), both);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), afterReset);
        Assert.Equal(Color.white, reverted);
    }

    [Fact]
    public void ScaleIsTheUnitScaleTimesEachSlotAndRampsOverTime()
    {
        StartBattle();
        double now = System.Convert.ToDouble(Eval("Scale(T, 0, 5000, 0)")[0]);
        LuaRun.Eval("Scale(T, 1, -5000, 1)");
        LuaRun.Frames(15);
        double half = System.Convert.ToDouble(Eval("ScaleNow(T)")[0]);
        LuaRun.Frames(20);
        double end = System.Convert.ToDouble(Eval("ScaleNow(T)")[0]);
        Stop();
        Assert.Equal(1.8, now, 4);
        Assert.InRange(half, 1.2 * 1.5 * 0.7, 1.2 * 1.5 * 0.8);
        Assert.Equal(1.2 * 1.5 * 0.5, end, 4);
    }

    [Fact]
    public void BuffEffectHangsOnTheUnitThenIsRecycled()
    {
        StartBattle();
        LuaRun.Eval("BuffAdd(A, 9101, 1)");
        LuaRun.Frames(3);
        bool beforeDelay = (bool)Eval("BuffEfx(A)")[0];
        LuaRun.Frames(5);
        bool shown = (bool)Eval("BuffEfx(A)")[0];
        LuaRun.Eval("BuffRemove(A, 9101, 1)");
        LuaRun.Frames(2);
        bool removed = (bool)Eval("BuffEfx(A)")[0];
        Stop();
        Assert.False(beforeDelay);
        Assert.True(shown);
        Assert.False(removed);
    }

    // Skin 9102 of buff 9101 shines the body (unit effect 99101); its removal ends the shine.
    [Fact]
    public void BuffSkinsBodyEffectEndsWithTheBuff()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        LuaRun.Eval("BuffAddSkin(A, 9101, 2, 9102)");
        LuaRun.Frames(30);
        renderer.GetPropertyBlock(block);
        float shine = block.GetFloat(ShaderConst._ShineIntensity);
        LuaRun.Eval("BuffRemove(A, 9101, 2)");
        LuaRun.Frames(2);
        renderer.GetPropertyBlock(block);
        float after = block.GetFloat(ShaderConst._ShineIntensity);
        Stop();
        Assert.Equal(1f, shine);
        Assert.Equal(0f, after);
    }

    // A buff removed before its delayed effect (0.2 s) appears leaves no effect on the unit.
    [Fact]
    public void BuffRemovedBeforeItsDelayedEffectLeavesNone()
    {
        StartBattle();
        LuaRun.Eval("BuffAdd(A, 9101, 4)");
        LuaRun.Frames(3);
        LuaRun.Eval("BuffRemove(A, 9101, 4)");
        LuaRun.Frames(10);
        bool shown = (bool)Eval("BuffEfx(A)")[0];
        Stop();
        Assert.False(shown);
    }

    // A unit going invisible again while it still fades back to normal keeps the invisible look.
    [Fact]
    public void UnitInvisibleAgainWhileTurningNormalStaysInvisible()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        LuaRun.Eval("Invisibility(A, 2)");
        LuaRun.Frames(30);
        LuaRun.Eval("Invisibility(A, 3)");
        LuaRun.Frames(1);
        LuaRun.Eval("Invisibility(A, 2)");
        LuaRun.Frames(30);
        string look = renderer.sharedMaterial.name;
        // A changed material started again comes back on top of the later one, and is shown.
        LuaRun.Eval("BodyMaterial(A, 'Material/efx/mat_glow.mat') BodyMaterial(A, 'Material/efx/mat_red.mat') BodyMaterial(A, 'Material/efx/mat_glow.mat')");
        string again = renderer.sharedMaterial.name;
        Stop();
        Assert.Equal("mat_invisible", look);
        Assert.Equal("mat_glow", again);
    }

    // The row's second effect plays once, at death, and stays on through the dissolve.
    [Fact]
    public void DeathDisplayDissolvesTheBodyAfterItsDelay()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        LuaRun.Eval("DeathEfx2('FX/death2') Kill(A)");
        LuaRun.Frames(14);
        renderer.GetPropertyBlock(block);
        float beforeDelay = block.GetFloat(ShaderConst._SliceAmount);
        LuaRun.Frames(15);
        renderer.GetPropertyBlock(block);
        float halfway = block.GetFloat(ShaderConst._SliceAmount);
        int efx2 = 0;
        foreach (Transform t in Go("A").transform) if (t.name.StartsWith("death2")) efx2++;
        LuaRun.Frames(40);
        renderer.GetPropertyBlock(block);
        float end = block.GetFloat(ShaderConst._SliceAmount);
        LuaRun.Eval("DeathEfx2('')");
        Stop();
        Assert.Equal(0f, beforeDelay);
        Assert.InRange(halfway, 0.3f, 0.7f);
        Assert.Equal(1f, end);
        Assert.Equal(1, efx2);
    }

    // Type 3 lerps 0 to 1 over 1 s, then back over another second.
    [Fact]
    public void PingPongLerpAlsoEasesBack()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        MaterialPropertyBlock block = new MaterialPropertyBlock();
        LuaRun.Eval("Lerp(A, " + ShaderConst._BurnSize + ", 0, 1, 1, 3)");
        LuaRun.Frames(45);
        renderer.GetPropertyBlock(block);
        float back = block.GetFloat(ShaderConst._BurnSize);
        Stop();
        Assert.InRange(back, 0.4f, 0.6f);
    }

    // A body faded out to alpha 0 stays transparent; faded back in to 1 it is opaque again.
    [Fact]
    public void FadedOutBodyStaysTransparent()
    {
        StartBattle();
        Material mat = Go("A").GetComponent<BGCUCompCache>().CDataController.Mat;
        mat.SetOverrideTag("RenderType", "Opaque");
        LuaRun.Eval("FadeAlpha(A, 0, 1)");
        LuaRun.Frames(40);
        string faded = mat.GetTag("RenderType", false);
        LuaRun.Eval("FadeAlpha(A, 1, 1)");
        LuaRun.Frames(40);
        string back = mat.GetTag("RenderType", false);
        Stop();
        Assert.Equal("Transparent", faded);
        Assert.Equal("", back);
    }

    // Of two added materials whose names share their first word, removing one by name takes only it.
    [Fact]
    public void MaterialRemovedByNameTakesOnlyThatOne()
    {
        StartBattle();
        Renderer renderer = Go("A").GetComponent<Renderer>();
        Material body = renderer.sharedMaterial;
        Material blue = new Material(Shader.Find("Standard")) { name = "Glow Blue" };
        renderer.sharedMaterials = new[] { body, new Material(Shader.Find("Standard")) { name = "Glow Red" }, blue };
        bool removed = (bool)Eval("RemoveMat(A, 'Glow Red (Instance)')")[0];
        Material[] left = renderer.sharedMaterials;
        Stop();
        Assert.True(removed);
        Assert.Equal(new[] { body, blue }, left);
        Assert.True(blue != null);
    }

    // A skill's slow-turn target on the map's x = 0 line is still aimed at.
    [Fact]
    public void SlowTurnTargetOnAnAxisIsAimedAt()
    {
        StartBattle();
        LuaRun.Eval("S = AddUnit(11, 2, 0, 40, 901) SlowTurnTarget(A, S)");
        Vector3 target = Go("A").GetComponent<BGCUCompCache>().CDataController.TargetPos;
        Stop();
        Assert.Equal(0f, target.x, 3);
        Assert.Equal(40f, target.z, 3);
    }

    // My team 2 with mirroring on: the view draws the unit as BattleLogicUtil gives it, flipped once.
    [Fact]
    public void MirroredUnitIsDrawnWhereAndFacingAsBattleLogicUtilSays()
    {
        StartBattle();
        LuaRun.Eval("MirrorTo(A, 12, 70)");
        LuaRun.Frames(30);
        object[] seen = Eval("Mirrored(A)");
        Stop();
        Assert.Equal(System.Convert.ToDouble(seen[3]), System.Convert.ToDouble(seen[0]), 2);
        Assert.Equal(System.Convert.ToDouble(seen[4]), System.Convert.ToDouble(seen[1]), 2);
        Assert.Equal(System.Convert.ToDouble(seen[5]), System.Convert.ToDouble(seen[2]), 1);
    }

    // Each frame the joint is reset to its pose first, as the animation would; the turret adds its aim.
    [Fact]
    public void TurretJointTurnsTowardItsTarget()
    {
        StartBattle();
        Transform joint = Go("T").transform.Find("Bip01 Spine1");
        LuaRun.Frames(20);
        LuaRun.Eval("TurretBorn(T, 40, 20)");
        LuaRun.Frames(2);
        LuaRun.Eval("TurretTurn(T, 70, 20)");
        Posed(joint, 100);
        double east = System.Convert.ToDouble(Eval("JointYaw(T)")[0]);
        LuaRun.Eval("TurretTurn(T, 30, 60)");
        Posed(joint, 100);
        double north = System.Convert.ToDouble(Eval("JointYaw(T)")[0]);
        Stop();
        Assert.InRange(east, 89.0, 91.0);
        Assert.InRange((north + 180.0) % 360.0, 179.0, 181.0);
    }

    // The carrier prefab's drone (its own content); the drone dives onto the target over the hit delay
    // and shows its hit effect there.
    [Fact]
    public void DroneFliesToItsTargetAndShowsItsHit()
    {
        StartBattle();
        GameObject drone = new GameObject("drone");
        drone.AddComponent<OrbitFlyController>().attackFlySpeedCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        drone.transform.SetParent(Prefab("Prefab/Unit/u903").transform);
        LuaRun.Eval("D = AddUnit(9, 1, 10, 10, 903)");
        LuaRun.Frames(20);
        LuaRun.Eval("DronesAttack(D, 1, T, 0.5)");
        LuaRun.Frames(18);
        object[] hit = Eval("HitAt()");
        Stop();
        Assert.Equal(30.0, System.Convert.ToDouble(hit[0]), 0);
        Assert.Equal(20.0, System.Convert.ToDouble(hit[2]), 0);
    }

    // The ragdoll unit's prefab holds a bone with a rigidbody (its own content).
    [Fact]
    public void RagdollHandsTheBonesToPhysicsAndBack()
    {
        StartBattle();
        GameObject bone = new GameObject("bone");
        bone.AddComponent<Rigidbody>();
        bone.transform.SetParent(Prefab("Prefab/Unit/u904").transform);
        LuaRun.Eval("R = AddUnit(10, 1, 10, 30, 904)");
        Rigidbody body = Go("R").GetComponentInChildren<Rigidbody>();
        bool keptAtInit = body.isKinematic;
        bool hasRagdoll = (bool)Eval("Ragdoll(R, true)")[0];
        bool physicsOn = !body.isKinematic;
        Vector3 p = body.transform.position;
        LuaRun.Eval(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Explode(R, 5, {0}, {1}, {2})", p.x - 1, p.y, p.z));
        float pushed = body.velocity.magnitude * body.mass;
        LuaRun.Eval("Ragdoll(R, false)");
        bool keptAgain = body.isKinematic;
        Stop();
        Assert.True(hasRagdoll);
        Assert.True(keptAtInit);
        Assert.True(physicsOn);
        Assert.Equal(5f, pushed, 3);
        Assert.True(keptAgain);
    }

    static void Posed(Transform joint, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            joint.rotation = Quaternion.identity;
            LuaRun.Frames(1);
        }
    }
}
