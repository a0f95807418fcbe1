using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Bullets and client-side simple skills driven from Lua: lua/bullets/main.lua.
/// </summary>
public class BulletTests
{
    static void StartBattle()
    {
        LuaRun.Start("bullets");
        LuaRun.Eval("Test = true");
        UnitViewTests.PreparePrefabs();
        LuaRun.Eval("Setup()");
        LuaRun.Frames(20);
    }

    // The battle ends as the game ends it, so that nothing of it runs on in later tests.
    static void Stop()
    {
        LuaRun.Eval("Teardown()");
        LuaRun.Stop();
    }

    static double[] At(string what)
    {
        object[] r = LuaRun.Eval("return At(" + what + ")");
        return new double[] { Convert.ToDouble(r[0]), Convert.ToDouble(r[1]), Convert.ToDouble(r[2]) };
    }

    static bool Is(string chunk)
    {
        return (bool)LuaRun.Eval("return " + chunk)[0];
    }

    [Fact]
    public void StraightBulletFliesHitsOnceAndIsRecycled()
    {
        StartBattle();
        LuaRun.Eval("Straight(12.5, 10)");
        LuaRun.Frames(4);
        double[] flying = At("Bullet");
        LuaRun.Frames(6);
        double[] arrived = At("Bullet");
        double[] hit = At("Hit");
        LuaRun.Frames(2);
        bool recycled = Is("Recycled(Bullet, 'FX/bulletA')");
        Stop();
        Assert.InRange(flying[0], 10.5, 12.0);
        Assert.Equal(new double[] { 12.5, 6.2, 20 }, arrived, (a, b) => Math.Abs(a - b) < 1e-3);
        Assert.Equal(arrived, hit, (a, b) => Math.Abs(a - b) < 1e-3);
        Assert.True(recycled);
    }

    // Flat distance 2.5 at speed 10 takes 0.25 s, rounded up to 0.3 s; the speed is refit to 2.5 / 0.3.
    [Fact]
    public void FlightTimeIsRoundedUpToATenthOfASecond()
    {
        StartBattle();
        LuaRun.Eval("Straight(12.5, 10)");
        LuaRun.Frames(1);
        double speed = LuaRun.Number("C.flySpd");
        LuaRun.Frames(7);
        double beforeEnd = At("Bullet")[0];
        LuaRun.Frames(1);
        double atEnd = At("Bullet")[0];
        Stop();
        Assert.Equal(2.5 / 0.3, speed, 4);
        Assert.True(beforeEnd < 12.4);
        Assert.Equal(12.5, atEnd, 3);
    }

    // The curve bullet prefab with its trail (its own content), as the engine loads it.
    static void CurveTrailPrefab()
    {
        GameObject trailObj = new GameObject("trail");
        trailObj.AddComponent<BezierController>().speedCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
        trailObj.transform.SetParent(UnitViewTests.Prefab("FX/bulletTrail", BGPoolEntry.ResType.RT_Effect).transform);
    }

    // The curve bullet prefab's trail (its own content) follows the Bezier path.
    [Fact]
    public void CurveBulletTrailFollowsItsPathThenIsRecycled()
    {
        StartBattle();
        CurveTrailPrefab();
        LuaRun.Eval("Curve('FX/bulletTrail')");
        LuaRun.Frames(8);
        double root = At("Bullet")[0];
        double trail = Convert.ToDouble(LuaRun.Eval("return TrailAt()")[0]);
        LuaRun.Frames(12);
        bool recycled = Is("Recycled(Bullet, 'FX/bulletTrail')");
        Stop();
        Assert.Equal(10, root, 3);
        Assert.InRange(trail, 1.0, 4.0);
        Assert.True(recycled);
    }

    // Three curve bullets from one pooled bullet: at T, then at the fixed point (method 36), then at
    // a target whose view is not found while T moves away (z 20 to 26). The last two hit their own
    // point (15, 20), not one shifted by the first shot's anchor offset or moved with T.
    [Fact]
    public void PooledCurveBulletAtAFixedPointOrWithoutATargetHitsItsOwnPoint()
    {
        StartBattle();
        CurveTrailPrefab();
        LuaRun.Eval("Curve('FX/bulletTrail')");
        LuaRun.Frames(22);
        LuaRun.Eval("Curve('FX/bulletTrail', T.id, 36)");
        LuaRun.Frames(22);
        double[] fixedHit = At("Hit");
        LuaRun.Eval("Curve('FX/bulletTrail', 0)");
        LuaRun.Frames(5);
        LuaRun.Eval("MoveTarget(30, 26)");
        LuaRun.Frames(17);
        double[] noTargetHit = At("Hit");
        Stop();
        Assert.Equal(new double[] { 15, 6.2, 20 }, fixedHit, (a, b) => Math.Abs(a - b) < 1e-3);
        Assert.Equal(new double[] { 15, 6.2, 20 }, noTargetHit, (a, b) => Math.Abs(a - b) < 1e-3);
    }

    // A curve bullet whose target dies in flight is dropped; the pooled bullet's next shot, a short
    // one (1 at speed 10: 0.1 s), hits as its own flight ends, not once the first's time is out.
    [Fact]
    public void PooledCurveBulletWhoseTargetDiedHitsOnTimeWithItsNextShot()
    {
        StartBattle();
        CurveTrailPrefab();
        LuaRun.Eval("Curve('FX/bulletTrail')");
        LuaRun.Frames(3);
        LuaRun.Eval("T.attrs[1] = 0");
        LuaRun.Frames(2);
        LuaRun.Eval("T.attrs[1] = 1000 Hit = Grab('FX/hitA') LuaUtil.CreateCurveBullet(Conf(11, 'FX/bulletTrail', 10))");
        LuaRun.Frames(6);
        double[] hit = At("Hit");
        Stop();
        Assert.Equal(new double[] { 11, 6.2, 20 }, hit, (a, b) => Math.Abs(a - b) < 1e-3);
    }

    [Fact]
    public void EjectionBulletTracksItsTargetUnit()
    {
        StartBattle();
        LuaRun.Eval("Ejection()");
        LuaRun.Frames(16);
        double[] at = At("Bullet");
        Stop();
        Assert.Equal(new double[] { 30, 6.2, 20 }, at, (a, b) => Math.Abs(a - b) < 1e-3);
    }

    // The caster's view goes back to its pool, and the unused unit views are freed, while its
    // ejection bullet flies: the bullet still lands and plays its hit effect where its target stands.
    [Fact]
    public void EjectionBulletLandsAfterItsCastersViewIsGone()
    {
        StartBattle();
        LuaRun.Eval("Ejection() Hit = Grab('FX/hitA') LuaUtil.RecycleRes(A.go) LuaUtil.ReleaseUnusedSpecifyTypeObjects(1, true)");
        LuaRun.Frames(16);
        double[] hit = At("Hit");
        Stop();
        Assert.Equal(new double[] { 30, 6.2, 20 }, hit, (a, b) => Math.Abs(a - b) < 1e-3);
    }

    // A tracking bullet at T, then one whose target view is not found, made from the same pooled
    // bullet: while T moves away (z 20 to 26) the second keeps to its own point and hits there.
    [Fact]
    public void PooledTrackingBulletWithoutATargetKeepsToItsPoint()
    {
        StartBattle();
        LuaRun.Eval("Track()");
        LuaRun.Frames(20);
        LuaRun.Eval("Track(0)");
        LuaRun.Frames(5);
        LuaRun.Eval("MoveTarget(30, 26)");
        LuaRun.Frames(12);
        double[] at = At("Bullet");
        double[] hit = At("Hit");
        Stop();
        Assert.Equal(new double[] { 15, 6.2, 20 }, at, (a, b) => Math.Abs(a - b) < 1e-3);
        Assert.Equal(at, hit, (a, b) => Math.Abs(a - b) < 1e-3);
    }

    [Fact]
    public void DelayedBulletAppearsAfterItsDelay()
    {
        StartBattle();
        LuaRun.Eval("Delayed(0.5)");
        LuaRun.Frames(14);
        double before = At("Bullet")[0];
        LuaRun.Frames(2);
        double after = At("Bullet")[0];
        Stop();
        Assert.Equal(0, before);
        Assert.InRange(after, 10.0, 11.0);
    }

    // Stages 900201 and 900202 prepare 300 + 230 ms: 0.53 s, rounded up to 0.6 s (18 frames after
    // the skill's first update; the bullet moves from the frame after it is made).
    [Fact]
    public void ShootSkillAnimatesThenFiresAfterItsRoundedPrepareTime()
    {
        StartBattle();
        Animation anim = ((GameObject)LuaRun.Eval("return A.go")[0]).GetComponent<Animation>();
        string sounds = "";
        Application.LogCallback onLog = (text, stack, type) => sounds += text + ";";
        Application.logMessageReceived += onLog;
        LuaRun.Eval("Skill(9002, 55)");
        LuaRun.Frames(1);
        bool attacking = anim.IsPlaying("u901_attack01");
        LuaRun.Frames(18);
        double before = At("Bullet")[0];
        LuaRun.Frames(1);
        double after = At("Bullet")[0];
        Application.logMessageReceived -= onLog;
        Stop();
        Assert.True(attacking);
        Assert.Contains("AkSoundEngine.PostEvent u901_attack01;", sounds);
        Assert.Equal(0, before);
        Assert.InRange(after, 10.0, 11.0);
    }

    [Fact]
    public void SkillRestartedWithItsInstanceIDReplacesTheFirstAndABreakStopsIt()
    {
        StartBattle();
        LuaRun.Eval("Skill(9002, 56)");
        LuaRun.Frames(5);
        LuaRun.Eval("Skill(9002, 56)");
        LuaRun.Frames(19);
        double firstDue = At("Bullet")[0];
        LuaRun.Frames(1);
        double secondDue = At("Bullet")[0];
        LuaRun.Eval("Skill(9002, 57) Break(57)");
        LuaRun.Frames(25);
        double broken = At("Bullet")[0];
        Stop();
        Assert.Equal(0, firstDue);
        Assert.InRange(secondDue, 10.0, 11.0);
        Assert.Equal(0, broken);
    }

    // Skill class 1 shoots a flying bullet, class 10 a curve one (its root stays at the start),
    // class 33 with an ejection stage (type 4) an ejection bullet, which is A's, not T's.
    [Fact]
    public void SkillClassAndStageChooseTheBulletType()
    {
        StartBattle();
        LuaRun.Eval("Skill(9002, 60)");
        LuaRun.Frames(25);
        double straight = At("Bullet")[0];
        bool straightIsEjection = Is("HasEjection()");
        LuaRun.Eval("Skill(9003, 61)");
        LuaRun.Frames(10);
        double curve = At("Bullet")[0];
        bool noTrail = Is("TrailAt() == nil");
        LuaRun.Eval("Skill(9004, 62)");
        LuaRun.Frames(6);
        bool ejection = Is("HasEjection()");
        bool targetsEjection = Is("HasEjection(T)");
        Stop();
        Assert.True(straight > 10.0);
        Assert.False(straightIsEjection);
        Assert.Equal(10, curve, 3);
        Assert.True(noTrail);
        Assert.True(ejection);
        Assert.False(targetsEjection);
    }

    // A curve skill whose stages give no bullet speed still fires its bullet (at the default speed).
    [Fact]
    public void CurveSkillWithoutABulletSpeedStillFires()
    {
        StartBattle();
        CSCSkillStageDesc stage = CSCGameDB.GetInstance().GetSkillStageDesc(900301);
        int speed = stage.stage_param1;
        double curve;
        try
        {
            stage.stage_param1 = 0;
            LuaRun.Eval("Skill(9003, 65)");
            LuaRun.Frames(10);
            curve = At("Bullet")[0];
        }
        finally
        {
            stage.stage_param1 = speed;
        }
        Stop();
        Assert.Equal(10, curve, 2);
    }

    // Stage 900202 is of type 1, whose hit lands where the target is by then: the bullet follows
    // the target that moves away while it flies (z 20 to 26; the view follows its unit over some
    // frames, so the end is near 26, far from where it was).
    [Fact]
    public void TypeOneStageBulletFollowsTheMovingTarget()
    {
        StartBattle();
        LuaRun.Eval("Skill(9002, 63)");
        LuaRun.Frames(20);
        LuaRun.Eval("MoveTarget(30, 26)");
        LuaRun.Frames(30);
        double bullet = At("Bullet")[2];
        Stop();
        Assert.InRange(bullet, 23.0, 28.0);
    }

    // Skill 9005 (class 6, multi-shot) fires one bullet from each of its two type-1 stages, 0.1 s
    // apart; each follows the target that moves away while they fly (z 20 to 26).
    [Fact]
    public void MultiShotBulletsOfTypeOneStagesFollowTheMovingTarget()
    {
        StartBattle();
        LuaRun.Eval("MultiShot(9005, 64)");
        LuaRun.Frames(10);
        LuaRun.Eval("MoveTarget(30, 26)");
        LuaRun.Frames(30);
        double first = At("Bullet")[2];
        double second = At("Bullet2")[2];
        Stop();
        Assert.InRange(first, 23.0, 28.0);
        Assert.InRange(second, 23.0, 28.0);
    }

    // The view of a server bullet loads, takes its caster's scale once the server gives its
    // direction, and follows the server's position (x from 10 at speed 10, 1/3 s: 13.3). The
    // skill's view names the caster's anchor that it shoots from.
    [Fact]
    public void ServerBulletShowsAndFollowsTheServerPosition()
    {
        StartBattle();
        string[] anchors = CSCGameDB.GetInstance().GetSkillCDesc(2001).strings;
        string anchor = anchors[0];
        double[] at;
        Vector3 scale, casterScale;
        try
        {
            anchors[0] = "weapon_01";
            LuaRun.Eval("Real()");
            LuaRun.Frames(10);
            at = At("Bullet");
            scale = ((GameObject)LuaRun.Eval("return Bullet")[0]).transform.localScale;
            casterScale = ((GameObject)LuaRun.Eval("return A.go")[0]).transform.localScale;
        }
        finally
        {
            anchors[0] = anchor;
        }
        Stop();
        Assert.InRange(at[0], 12.0, 13.4);
        Assert.Equal(20, at[2], 3);
        Assert.Equal(casterScale, scale);
    }

    // The caster's view is gone when its server bullet is made: the bullet gets no server data for
    // it, so it waits the skill's attack time (1 s) and is dropped.
    [Fact]
    public void ServerBulletOfACasterWhoseViewIsGoneIsDroppedAfterItsWait()
    {
        StartBattle();
        LuaRun.Eval("LuaUtil.RecycleRes(A.go) LuaUtil.ReleaseUnusedSpecifyTypeObjects(1, true) Real()");
        LuaRun.Frames(35);
        bool recycled = Is("Recycled(Bullet, 'FX/bulletR')");
        Stop();
        Assert.True(recycled);
    }
}
