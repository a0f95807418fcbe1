using System;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// The battle logic driven from Lua (lua/battle/main.lua) the way the game drives it: U1Main runs a
/// two-unit battle and a grid battle; each test then calls one of the script's scenarios.
/// </summary>
public class BattleTests
{
    [Fact]
    public void ABouncingStageHitsOncePerBounceThenStops()
    {
        Assert.Equal("412,413,412", Run("return bounces()")[0]);   // the cast's hit, then its 2 bounces
    }

    [Fact]
    public void AStageWithTheAllyFilterHitsTheCastersTeam()
    {
        Assert.Equal("421,422", Run("return allyStage()")[0]);     // the caster and its ally, not the enemy
    }

    [Fact]
    public void ABuffCastByASpellFieldRunsItsTime()
    {
        Assert.Equal(new object[] { true, true, false }, Run("local r = fieldCaster() return r.had, r.still, r.after"));
    }

    [Fact]
    public void AIMoveActionsGoOnWithoutATargetAndForTheSecondSide()
    {
        object[] r = Run("local a, b = aiNode(1, 3, 27), aiNode(2, 3, 32, 1) return a.call, b.call, b.x");
        Assert.Equal(new object[] { "441:512", "441:512" }, r[..2]);   // move to the target (none), to the born place
        Assert.True(D(r[2]) > 2);                       // side 2 walks to its own born place, (20, 0)
    }

    [Fact]
    public void NoSuchUnitInBattleHoldsOnlyWhileNoUnitHasTheResID()
    {
        Assert.Equal(new object[] { "441:512", null }, Run("return aiNode(1, 2, 61, 999).call, aiNode(1, 2, 61, 108).call"));
    }

    // The native path finder's map entry; the game's map loader fills it from Lua's side.
    [DllImport("ulua")]
    static extern int CreateMap(int mapMemIndex, int width, int height, byte[] blocks);

    static object[] Run(string chunk)
    {
        LuaRun.Start("battle");
        try
        {
            return LuaRun.Eval(chunk);
        }
        finally
        {
            LuaRun.Stop();
        }
    }

    static double D(object o) { return Convert.ToDouble(o); }

    [Fact]
    public void TwoUnitsMeetFightAndTheLoserIsRemoved()
    {
        object[] r = Run("local b = battle return b.target7, b.target8, b.castX7, b.castX8, table.concat(b.hits, ','), b.buffAdded, b.buffGone, b.dead, b.count0, b.count1");
        Assert.Equal(new object[] { 8.0, 7.0 }, new[] { r[0], r[1] });
        Assert.True(D(r[2]) > 4 && D(r[3]) < 6);       // both walked from 0 and 10 into range
        Assert.Equal("100,100,100,100,100,50", r[4]);   // atk 200 * 10000/1e4 - def 100; the last hit takes the 50 HP left
        Assert.Equal(2.1, D(r[5]), 3);                  // the first hit adds buff 2001 ...
        Assert.Equal(6.2, D(r[6]), 3);                  // ... refreshed by each hit, it expires 2 s after the last
        Assert.Equal(7.0, D(r[7]));
        Assert.Equal(new object[] { 2.0, 1.0 }, new[] { r[8], r[9] });
    }

    [Fact]
    public void RegistryKeepsOneManagerPerRaceAndCountsLiveUnits()
    {
        object[] r = Run("local r = registry() return r.same, r.dup, r.count, r.countAfter, r.gone, r.destroyed");
        Assert.Equal(new object[] { true, true, 2.0, 1.0, true, true }, r);
    }

    [Fact]
    public void TeamFrontIsTheLiveUnitNearestTheEnemyBase()
    {
        object[] r = Run("local r = fronts() return r.first, r.second");
        Assert.Equal(new object[] { 172.0, 171.0 }, r);  // 172 leads until it is marked dead
    }

    [Fact]
    public void UnitsWalkAtTheirSpeedAndFindAPathRoundAWall()
    {
        byte[] blocks = new byte[40 * 40];
        for (int y = 5; y <= 15; y++)
        {
            blocks[y * 40 + 10] = 1;    // a wall across x = 10 from y = 5 to 15
        }
        Assert.Equal(0, CreateMap(9, 40, 40, blocks));
        object[] r = Run("local r = movement(9) return table.concat(r.xs, ','), r.maxY, r.x, circle()");
        Assert.Equal("5,6.5,8,9.5,9.5", r[0]);          // speed 3, 0.5 s ticks, stops within 1 of x = 10
        Assert.True(D(r[1]) > 5);                       // left the line y = 10 to pass the wall's end
        Assert.True(D(r[2]) > 13);                      // and reached the enemy behind it
        Assert.Equal(new[] { -5.0, 0.0 }, new[] { D(r[3]), D(r[4]) });   // half a turn round (0, 0) in 2 s
    }

    [Fact]
    public void TeleportAndCircleGoThroughTheUnitsSetters()
    {
        object[] r = Run("local r = teleportCircle() return r.tx, r.ty, r.cx, r.cy");
        Assert.Equal(new[] { 30.0, -8.0, 10.0, -8.0 }, Array.ConvertAll(r, D));   // half a turn round (20, -8)
    }

    [Fact]
    public void CollisionsPushUnitsApart()
    {
        Assert.True(D(Run("return collide()")[0]) >= 0.99);  // radii 0.5 + 0.5, from 0.3 apart
    }

    [Fact]
    public void TargetIsTheNearestEnemyInVision()
    {
        object[] r = Run("local r = targets() return r.first, r.second");
        Assert.Equal(new object[] { 54.0, 53.0 }, r);   // not the nearer ally, nor the enemy out of vision
    }

    [Fact]
    public void RandomAimsStayInTheirCircleAndReachEveryEnemy()
    {
        object[] r = Run("local a, b, c = randomPoints(109) return a, b, select(3, randomPoints(110))");
        Assert.True(D(r[0]) > 20);
        Assert.InRange(D(r[1]), 2, 3);
        Assert.Equal(2.0, r[2]);
    }

    [Fact]
    public void AnAntiInvisibilityAimPassesOverACurrentTargetThatFailsItsChecks()
    {
        Assert.Equal(new object[] { 373.0, null }, Run("return antiVisible(true), antiVisible(false)"));   // the other enemy, else no cast
    }

    [Fact]
    public void AutoOffsetAimsAheadOfTheTargetAlongItsFacing()
    {
        Assert.Equal(new object[] { 1.0, -1.0 }, Run("return autoOffset()"));  // it faces (0, -1)
    }

    [Fact]
    public void SelectionMarksWearOffASecondAtATime()
    {
        Assert.Equal(new object[] { 242.0, 242.0 }, Run("return markedTargets()"));  // its 5 marks are gone 6 s later
    }

    [Fact]
    public void MultTargetsAreRankedBySortType()
    {
        object[] r = Run("return table.concat(multTargets(104), ','), table.concat(multTargets(105), ',')");
        Assert.Equal("102,101,103", r[0]);              // sort 1: HP lost 600, 100, 0
        Assert.Equal("101,102,103", r[1]);              // sort 0: as the cell partition found them
    }

    [Fact]
    public void AITreeAsksLuaThenCastsASpellFieldThatExpires()
    {
        object[] r = Run("local a, b = aiField(false), aiField(true) return a.call, a.field, b.field, b.active[11], b.active[12], b.team");
        Assert.Equal("91:501", r[0]);                   // the tree's Lua condition, node 501, for unit 91
        Assert.Null(r[1]);                              // Lua said no: no cast
        Assert.Equal(1.0, r[2]);
        Assert.Equal(new object[] { true, false }, new[] { r[3], r[4] });  // a 1 s field
        Assert.Equal(1.0, r[5]);                        // of the caster's team
    }

    [Fact]
    public void AIConditionSeesTheUnitsTargetMovePosition()
    {
        Assert.Equal(new object[] { 0.0, "201:512" }, Run("return targetMovePos()"));  // none set yet, and no target
    }

    [Fact]
    public void SkillsRecastAfterTheirCooldown()
    {
        object[] r = Run("return table.concat(battle.casts7, ',')");
        Assert.Equal("1.9,3.0,4.1", r[0]);               // cooldown 1 s, counted from the frame after the cast
    }

    [Fact]
    public void ACastWithAllTenSlotsBusyStartsNothing()
    {
        Assert.Equal(10.0, Run("return busySlots()")[0]);
    }

    [Fact]
    public void RandomSkillTableReplacesTheCastSkill()
    {
        object[] r = Run("local r = randomSkill() return r.skill, r.dmg");
        Assert.Equal(new object[] { 1007.0, 300.0 }, r);    // 200 * 20000/1e4 - 100
    }

    [Fact]
    public void CommanderSkillProcEffectTellsLuaTheSeedAndSkill()
    {
        Assert.Equal("219:1,1008,5", Run("return commanderProc()")[0]);   // C2L_COMMANDER_SKILL_PROC: player, skill, seed
    }

    [Fact]
    public void DamageGoesThroughShieldsAndFeedsLifeSteal()
    {
        object[] r = Run("local a, b = damage(0, 0), damage(30, 5000) return a.dmg, a.hp, b.dmg, b.shieldLeft, b.hp");
        Assert.Equal(new object[] { 100.0, 400.0 }, new[] { r[0], r[1] });
        Assert.Equal(70.0, r[2]);                       // the 30 shield takes its part ...
        Assert.Equal(0.0, r[3]);
        Assert.Equal(435.0, r[4]);                      // ... and half of the 70 dealt heals the attacker
    }

    [Fact]
    public void InvincibleTakesNoDamageImmortalKeepsOneHPAndReflectFollowsTheShieldFlag()
    {
        object[] r = Run("return guards(58).hp, guards(nil, 2).hp, guards().hpAttacker, guards(nil, nil, 1).hpAttacker");
        Assert.Equal(new object[] { 100.0, 1.0, 1000.0, 950.0 }, r);   // no damage; 1 HP kept; reflect 50 with the flag only
    }

    [Fact]
    public void ReflectLeavesAnAttackerAtZeroHPAloneAndSendsTheDieMessageOnAKill()
    {
        object[] r = Run("local a, b = guards(nil, nil, 1, 0), guards(nil, nil, 1, 30) return a.deaths, b.deaths, b.hpAttacker, b.dieMsg");
        Assert.Equal(new object[] { 0.0, 1.0, 0.0, true }, r);   // no death again for the dead; the 50 kills the one at 30, once
    }

    [Fact]
    public void ACriticalHitDoublesTheDamage()
    {
        object[] r = Run("local r, m = damage(0, 0, 100000), armouredDamage(2000) " +
            "return table.concat(r.hits, ','), table.concat(r.cris, ','), table.concat(m.hits, ','), table.concat(m.cris, ',')");
        Assert.Equal("100,100,300", r[0]);               // (2 * 200) - 100 on the crit
        Assert.Equal("0,0,1", r[1]);                     // the hit event's crit flag
        Assert.Equal(new object[] { "140,140,140", "0,0,0" }, r[2..]);   // 200 * 1.2 - 100, no crit
    }

    [Fact]
    public void BuffLayersStackThenExpireAndTheirChangeIsUndone()
    {
        object[] r = Run("local r = buffs() return r.layer, r.hp, r.before, r.after, r.hpAfter, r.hpMana");
        Assert.Equal(new object[] { 2.0, 230.0, true, false, 250.0, 150.0 }, r);
    }

    [Fact]
    public void ABuffsDamageHitIsReportedAsABuffHit()
    {
        Assert.Equal(1.0, Run("return buffs().hitIsBuff")[0]);   // the hit event's isBuff
    }

    [Fact]
    public void DerivedAttributesAndSimpleStateCounters()
    {
        object[] r = Run("local r = attrs() return r.maxhp, r.still, r.gone, r.special, r.specialAfter");
        Assert.Equal(new object[] { 1200.0, true, true }, r[..3]);   // 1000 * (1e4 + 2000) / 1e4; state 3 set twice, removed twice
        Assert.Equal(new object[] { 1.0, 0.0 }, r[3..]);              // a 0.5 s special state, flagged for Lua until it expires
    }

    [Fact]
    public void GridUnitsJumpToACellInRangeAndTheirBulletsHit()
    {
        object[] r = Run("return grid.jumps, grid.hits, grid.jumpTo.x, grid.x21");
        Assert.Equal(2.0, r[0]);
        Assert.Equal(3.0, r[1]);
        Assert.Equal(6.0, D(r[2]));                     // the view reads the jump's cell (BattleLogicUtil)
        Assert.Equal(6.0, D(r[3]));
    }

    [Fact]
    public void ASingleTargetBulletHitsOneOfTwoUnitsInItsPath()
    {
        Assert.Equal("1,1", Run("return gridPair()")[0]);
    }

    [Fact]
    public void InAGridBattleAnUnplacedTeamOneUnitWaitsUntilPlaced()
    {
        object[] r = Run("local g, n = gridHold(true), gridHold(false) return g.x, g.events, g.cast, n.x, n.cast");
        Assert.Equal(new object[] { 0.0, 0.0, 1.6 }, r[..3]);   // placed at 1.5 s, it casts on the next tick
        Assert.Equal(new object[] { 2.0, 0.7 }, r[3..]);        // the normal mode does not wait
    }

    [Fact]
    public void SameSeedSameBattleAndLog()
    {
        object[] r = Run("local a, b, c = runGrid(7, true), runGrid(7, true), runGrid(8, true) " +
            "return a.md5, b.md5, c.md5, table.concat(a.jumpT, ','), table.concat(b.jumpT, ','), table.concat(c.jumpT, ',')");
        Assert.Equal(r[0], r[1]);
        Assert.NotEqual(r[0], r[2]);
        Assert.Equal(r[3], r[4]);
        Assert.NotEqual(r[3], r[5]);
    }

    [Fact]
    public void InfoCheckerReportsTheFirstMismatch()
    {
        object[] r = Run("local r = infoCheck() return r.err, r.idx, r.s, r.left");
        Assert.Equal(new object[] { "check error at 2: expected [hp 900] got [hp 800]", 1.0, "hp 1000", 1.0 }, r);
    }

    [Fact]
    public void ViewQueriesReadUnitsOfTheNormalMode()
    {
        object[] r = Run("local r = viewQueries() return r.x, r.y, r.hp, r.team, r.grid, r.nx, r.ny");
        Assert.Equal(new object[] { 2.0, 3.0, 250.0, 1.0, false, 0.0, 0.0 }, r);
    }

    [Fact]
    public void WrongUnitIdsGiveEmptyResultsOrALuaError()
    {
        object[] r = Run("local r = wrongIds() return r.unit, r.target, r.mult, r.count, r.ok, r.err, r.ok2");
        Assert.Equal(new object[] { true, 0.0, true, 0.0, false }, new[] { r[0], r[1], r[2], r[3], r[4] });
        Assert.Contains("attempt to index a nil value", (string)r[5]);
        Assert.Equal(false, r[6]);                      // AddUnit with the wrong argument count
    }

    [Fact]
    public void ABattleLoggedInCheckModeReportsAWrongResultAndItsFileHasTheLogsMD5()
    {
        string dir = AppContext.BaseDirectory.TrimEnd('/');
        object[] r = Run("local r = checkLog('" + dir + "') return r.err, r.queued, r.md5, r.fileMD5");
        Assert.Equal("check error at 3: expected [UpdateUnitsTargetLogic 7 999] got [UpdateUnitsTargetLogic 7 101]", r[0]);
        Assert.Equal((double)System.IO.File.ReadAllLines(dir + "/check_1.log").Length, r[1]);   // each line is a record
        Assert.Equal(r[2], r[3]);
    }

    [Fact]
    public void ASkillTriggeredByItsOwnCastEventCastsOnce()
    {
        Assert.Equal(1.0, Run("return chainTrigger()")[0]);   // not again and again until the stack overflows
        Assert.Equal(1.0, Run("return chainTrigger(true)")[0]);   // the AI request's cast, not a second one
    }

    [Fact]
    public void ASkillWithATriggerCountLimitStopsFiringAtIt()
    {
        Assert.Equal(new object[] { 2.0, 2.0 }, Run("return triggerLimit(), triggerLimit(true)"));   // limit 2 of 4 events, of 4 AI requests
    }

    [Fact]
    public void ASummonBuffOnASpellFieldSummonsNothing()
    {
        object[] r = Run("local r = fieldSummon() return r.field, r.active[10], r.count");
        Assert.NotNull(r[0]);
        Assert.Equal(new object[] { true, 2.0 }, r[1..]);     // its buff's summon needs a unit owner
    }

    [Fact]
    public void ADissipateStageRemovesSpellFieldsOnlyWhenItsFlagIsSet()
    {
        Assert.Equal(new object[] { true, false }, Run("return dissipate(0), dissipate(1)"));   // is the field still there
    }

    [Fact]
    public void TheManualSkillIsMadeCastableOnlyByThePlayersRequest()
    {
        LuaRun.Start("battle");
        try
        {
            LuaRun.Eval("manualSkill()");
            CSU1CS.CSBattleUnit u = CSU1CS.CSGameObjMgr.GetInst(35).GetUnitByID(351);
            bool before = u.GetUnitManualSkillIsReady();    // ready to trigger, but nobody asked
            u.SendMsgToManualSkillCtrl(37, 101, 0);          // REQ_PLAYER_SKILL_POSSIBLE for resID 101
            Assert.Equal(new[] { false, true }, new[] { before, u.GetUnitManualSkillIsReady() });
        }
        finally
        {
            CSU1CS.CSGameObjMgr.DestroyInst(35, 0);
            LuaRun.Stop();
        }
    }

    [Fact]
    public void ABuffsDefaultCasterIsTheUnitThatCastIt()
    {
        LuaRun.Start("battle");
        try
        {
            LuaRun.Eval("local mgr = newBattle(38, 1) addUnit(mgr, 381, 1, 0, 0, 101) addUnit(mgr, 382, 2, 1.5, 0, 102)");
            CSU1CS.CSBattleUnit caster = CSU1CS.CSGameObjMgr.GetInst(38).GetUnitByID(381);
            CSU1CS.CSBattleUnit target = CSU1CS.CSGameObjMgr.GetInst(38).GetUnitByID(382);
            CSU1CS.CSBUCBuffInst buff = new CSU1CS.CSBUCBuffInst(target.BuffCtrl);   // as the buff control begins one
            buff.Begin(2001, caster, target, 0, caster, 0, 1, 0);
            Assert.Same(caster, buff.GetDefaultCaster());
        }
        finally
        {
            CSU1CS.CSGameObjMgr.DestroyInst(38, 0);
            LuaRun.Stop();
        }
    }

    [Fact]
    public void AHealThatCostsNoManaIsNotBrokenForLackOfMana()
    {
        Assert.Equal(200.0, Run("return manaFreeHeal()")[0]);   // 100 + the stage's 100
    }
}
