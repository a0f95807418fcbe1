/*
 * Answers read-only queries from script code about battle units, bullets and skill instances, and
 * chooses a branch by CurIsGGGBattle on every call. Each getter resolves a unit by network ID
 * through GetUnit or GetGGGUnit, which both ask the CSGameObjMgr instance for LuaUtil.s_raceID.
 * The getter then reads a field or calls one of the unit's controllers. Position and direction
 * getters pass their result through a mirror step driven by the shared statics mirrorEnable and
 * myTeamIdx, so team 2 sees the map flipped. Bullet queries and the GGG-prefixed getters return
 * their fallbacks outside the GGG mode.
 */
using CSU1CS;

/// <summary>
/// Static read helpers over the two battle modes (LuaUtil.s_gameType 1 is the GGG mode), reading
/// from the CSU1CS object manager. A missing manager or unit never throws;
/// each getter returns a fixed fallback instead.
/// </summary>
public class BattleLogicUtil
{
    /// <summary>
    /// Forwards unchanged to CSLuaUtil; unlike GetUnitCurPos, no MirrorZ step runs on this path, so
    /// callers get the unmirrored result.
    /// </summary>
    public static CSPoint2D CalcGridPosByWorldPos(CSPoint2D worldPos, int playerIdx)
    {
        return CSU1CS.CSLuaUtil.CalcGridPosByWorldPos(worldPos, playerIdx);
    }

    public static CSPoint2D CalcWorldPosByGridPos(CSPoint2D gridPos, int playerIdx)
    {
        return CSU1CS.CSLuaUtil.CalcWorldPosByGridPos(gridPos, playerIdx);
    }

    public static int GetChessBoardIdxByWoldPos(CSPoint2D worldPos)
    {
        return CSU1CS.CSLuaUtil.GetChessBoardIdxByWoldPos(worldPos);
    }

    /// <summary>
    /// Returns gggMoveCtrl.targetPos without mirroring; outside the GGG mode, or for an unknown
    /// netID, the result is a new (0, 0) point rather than default(CSPoint2D).
    /// </summary>
    public static CSPoint2D GetUnitGGGMoveTargetPos(int netID)
    {
        if (!CurIsGGGBattle())
        {
            return new CSPoint2D(0.0, 0.0);
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return new CSPoint2D(0.0, 0.0);
        }
        return unit.gggMoveCtrl.targetPos;
    }

    /// <summary>
    /// Returns null rather than throwing when no object manager exists for the current race ID;
    /// GetUnitByID decides what an unknown netID yields.
    /// </summary>
    protected static CSU1CS.CSBattleUnit GetUnit(int netID)
    {
        var objMgr = CSU1CS.CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (objMgr == null)
        {
            return null;
        }
        var unit = objMgr.GetUnitByID(netID);
        return unit;
    }

    /// <summary>
    /// Returns totalJumpTime of the unit's gggMoveCtrl; the 0.0 fallback is indistinguishable from
    /// a zero-length move.
    /// </summary>
    public static double GetUnitGGGMoveDuration(int netID)
    {
        if (!CurIsGGGBattle())
        {
            return 0.0;
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return 0.0;
        }
        return unit.gggMoveCtrl.totalJumpTime;
    }

    /// <summary>
    /// Returns LuaData.GetUnitPosStates(1) for the unit; 0 is also the fallback for a missing unit
    /// or the other mode.
    /// </summary>
    public static int GetUnitGGGPosState(int netID)
    {
        if (!CurIsGGGBattle())
        {
            return 0;
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return unit.LuaData.GetUnitPosStates(1);
    }

    /// <summary>
    /// The value comes from the manager's battleLuaData, reached through the unit, so a resolvable
    /// netID is needed even though the unit itself is not read; misc slot 10 is cast to int.
    /// </summary>
    public static int GetUnitGGGWaveState(int netID)
    {
        if (!CurIsGGGBattle())
        {
            return 0;
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return 0;
        }
        return (int)unit.mgr.battleLuaData.GetMiscVal(10);
    }

    /// <summary>
    /// Performs the same lookup as GetUnit; the mode split in callers only selects which of the two
    /// helpers runs.
    /// </summary>
    protected static CSU1CS.CSBattleUnit GetGGGUnit(int netID)
    {
        var objMgr = CSU1CS.CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (objMgr == null)
        {
            return null;
        }
        var unit = objMgr.GetUnitByID(netID);
        return unit;
    }

    /// <summary>
    /// LuaUtil.s_gameType is read on every call, so a change of game type takes effect at once for
    /// all getters and for mirrorEnable.
    /// </summary>
    public static bool CurIsGGGBattle()
    {
        var gameType = LuaUtil.s_gameType;
        return gameType == 1;
    }

    /// <summary>
    /// Both branches read LuaData attribute 3 and differ only in which lookup helper resolves the
    /// unit.
    /// </summary>
    public static double GetUnitShieldVal(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0.0;
            }
            return unit.LuaData.GetUnitAttr(3);
        }
        var gggUnit = GetGGGUnit(netID);
        if (gggUnit == null)
        {
            return 0.0;
        }
        return gggUnit.LuaData.GetUnitAttr(3);
    }

    public static CSPoint2D GetUnitCurPos(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return new CSPoint2D(0.0, 0.0);
            }
            var pos = unit.GetCurPos();
            // mirrorEnable reports false in the GGG mode, so the identical check in the else
            // branch never mirrors.
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return new CSPoint2D(0.0, 0.0);
            }
            var pos = gggUnit.GetCurPos();
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
    }

    public static bool GetUnitBool(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return false;
            }
            return unit.GetBool(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return false;
            }
            return gggUnit.GetBool(property);
        }
    }

    public static bool UnitHasState(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return false;
            }
            return unit.StateCtrl.HasState(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return false;
            }
            return gggUnit.StateCtrl.HasState(property);
        }
    }

    public static bool UnitHasSimpleState(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return false;
            }
            return unit.StateCtrl.HasSimpleState(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return false;
            }
            return gggUnit.StateCtrl.HasSimpleState(property);
        }
    }

    public static bool UnitISActive(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return false;
            }
            return unit.IsActive;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return false;
            }
            return gggUnit.IsActive;
        }
    }

    /// <summary>
    /// The attribute value is cast to int, which drops any fractional part.
    /// </summary>
    public static int GetUnitInt(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0;
            }
            return (int)unit.AttrContainer.GetVal(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return 0;
            }
            return (int)gggUnit.AttrContainer.GetVal(property);
        }
    }

    public static double GetUnitAttr(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0.0;
            }
            return unit.GetUnitAttr(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return 0.0;
            }
            return gggUnit.GetUnitAttr(property);
        }
    }

    public static double GetUnitDouble(int netID, int property)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0.0;
            }
            return unit.GetDouble(property);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return 0.0;
            }
            return gggUnit.GetDouble(property);
        }
    }

    /// <summary>
    /// -1 marks a missing unit, unlike the 0 fallback used by most getters; the result is LuaData
    /// attribute 52 cast to int.
    /// </summary>
    public static int GetUnitTeamIdx(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return -1;
            }
            return (int)unit.LuaData.GetUnitAttr(52);
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return -1;
            }
            return (int)gggUnit.LuaData.GetUnitAttr(52);
        }
    }


    /// <summary>
    /// Outside the GGG mode both speeds are zeroed and false is returned; dir is passed by ref and
    /// is left untouched on every failure path.
    /// </summary>
    public static bool GetBulletFlyDirAndSpeed(int netID, int skillInstIdx, int bulletID, ref CSPoint2D dir, out float speed, out float flyHeightSpeed)
    {
        if (!CurIsGGGBattle())
        {
            speed = 0;
            flyHeightSpeed = 0;
            return false;
        }
        speed = 0;
        flyHeightSpeed = 0;
        var mgr = CSU1CS.CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (mgr == null)
        {
            return false;
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return false;
        }
        // Double locals carry the controller's outputs because an out float cannot be passed where
        // an out double is expected; the values are narrowed to float afterwards.
        double s = speed;
        double hs = flyHeightSpeed;
        var ret = unit.BulletCtrl.GetBulletDirAndSpeed(skillInstIdx, bulletID, ref dir, out s, out hs);
        speed = (float)s;
        flyHeightSpeed = (float)hs;

        return ret;
    }

    /// <summary>
    /// Fallbacks differ by cause. Outside the GGG mode the method returns false with targetID -1.
    /// In the GGG mode, a missing manager or owner unit returns true with targetID 0, so a bullet
    /// whose owner cannot be found is reported for removal.
    /// </summary>
    public static bool GetBulletRemoveNextUpdate(int netID, int skillInstIdx, int bulletID, out int targetID)
    {
        if (!CurIsGGGBattle())
        {
            targetID = -1;
            return false;
        }
        targetID = 0;
        var mgr = CSU1CS.CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (mgr == null)
        {
            return true;
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return true;
        }

        return unit.BulletCtrl.BulletReomveNextUpdate(skillInstIdx, bulletID, out targetID);
    }

    /// <summary>
    /// bulletValid stays false on every fallback path, so it, not the returned point, tells a real
    /// position from a fallback.
    /// </summary>
    public static CSPoint2D GetBulletPosition(int netID, int skillInstIdx, int bulletID, out bool bulletValid, out double height)
    {
        if (!CurIsGGGBattle())
        {
            bulletValid = false;
            height = 0;
            return default(CSPoint2D);
        }
        height = 0;
        bulletValid = false;
        var mgr = CSU1CS.CSGameObjMgr.GetInst(LuaUtil.s_raceID);
        if (mgr == null)
        {
            return default(CSPoint2D);
        }
        var unit = GetGGGUnit(netID);
        if (unit == null)
        {
            return default(CSPoint2D);
        }

        return unit.BulletCtrl.GetBulletPos(skillInstIdx, bulletID, out bulletValid, out height);
    }

    public static int GetUnitLevel(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0;
            }
            return unit.GetLevel();
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return 0;
            }
            return gggUnit.GetLevel();
        }
    }

    public static bool UnitIsBuilding(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return false;
            }
            return unit.isBuilding;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return false;
            }
            return gggUnit.isBuilding;
        }
    }


    public static CSPoint2D GetUnitCurDir(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return default(CSPoint2D);
            }
            var dir = unit.GetMovement().curDir;
            if (mirrorEnable && myTeamIdx == 2)
            {
                // A direction is mirrored by negating y only, with no map-center offset; for team
                // 2, (0.6, 0.8) becomes (0.6, -0.8).
                dir.y = -dir.y;
            }
            return dir;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return default(CSPoint2D);
            }
            var dir = gggUnit.GetMovement().curDir;
            if (mirrorEnable && myTeamIdx == 2)
            {
                dir.y = -dir.y;
            }
            return dir;
        }
    }

    /// <summary>
    /// A unit with no current target yields default(CSPoint2D), the same as a missing unit;
    /// GetCurTarget is called once for the check and again for the read.
    /// </summary>
    public static CSPoint2D GetUnitCurTargetPos(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return default(CSPoint2D);
            }
            if (unit.GetCurTarget() == null)
            {
                return default(CSPoint2D);
            }

            var pos = unit.GetCurTarget().GetCurPos();
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return default(CSPoint2D);
            }
            if (gggUnit.GetCurTarget() == null)
            {
                return default(CSPoint2D);
            }
            var pos = gggUnit.GetCurTarget().GetCurPos();
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
    }

    public static CSPoint2D GetUnitSkillMoveTargetPos(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return default(CSPoint2D);
            }
            // skillMoveTargetPos goes through the same team-2 mirroring as the current position.
            var pos = unit.skillMoveTargetPos;
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return default(CSPoint2D);
            }
            var pos = gggUnit.skillMoveTargetPos;
            if (mirrorEnable && myTeamIdx == 2)
            {
                pos = MirrorZ(pos);
            }
            return pos;
        }
    }

    /// <summary>
    /// Reflects y about the map center's y as 2*cy - y, computed in float, and leaves x unchanged.
    /// With center y 10, y 4 maps to 16 and 16 maps back to 4, so applying it twice restores the
    /// point.
    /// </summary>
    public static CSPoint2D MirrorZ(CSPoint2D pos)
    {
        pos.y = (float)CSU1CS.CSDataUtil.s_mapCenter.y + ((float)CSU1CS.CSDataUtil.s_mapCenter.y - pos.y);
        return pos;
    }

    public static int GetUnitMoveMode(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return 0;
            }
            return unit.LuaData.GetUnitMoveMode();
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return 0;
            }
            return gggUnit.LuaData.GetUnitMoveMode();
        }
    }


    /// <summary>
    /// Only the value 2 turns on mirroring; the default 1 and every other value leave positions as
    /// read.
    /// </summary>
    public static int myTeamIdx = 1;

    //mirrorEnable 只有老玩法才能用，1,2队伍是对立镜像的
    public static bool mirrorEnable
    {
        // The setter stores the value even in the GGG mode, where the getter ignores it, so a
        // stored true resumes mirroring once s_gameType is no longer 1.
        set
        {
            _mirrorEnable = value;
        }

        get
        {
            if (CurIsGGGBattle())//GGG玩法强制关闭
            {
                return false;
            }
            return _mirrorEnable;
        }
    }
    /// <summary>
    /// Defaults to true, so outside the GGG mode team 2 is mirrored unless something sets this to
    /// false.
    /// </summary>
    public static bool _mirrorEnable = true;

    /// <summary>
    /// Returns whatever GetMultTargetLogicMultiTarget gives, or null for a missing unit; this
    /// method does not copy the array.
    /// </summary>
    public static int[] GetMultTargets(int netID)
    {
        if (!CurIsGGGBattle())
        {
            var unit = GetUnit(netID);
            if (unit == null)
            {
                return null;
            }
            var targets = unit.GetMultTargetLogicMultiTarget();
            return targets;
        }
        else
        {
            var gggUnit = GetGGGUnit(netID);
            if (gggUnit == null)
            {
                return null;
            }
            var targets = gggUnit.GetMultTargetLogicMultiTarget();
            return targets;
        }
    }

    //弹道技能法阵点同步
    public static CSPoint2D GetEfxPoint(int netID, int instID, int skillStageID, float positionX, float positionZ)
    {
        // Unlike most getters this does not check the mode; it always resolves through GetGGGUnit
        // and falls back to (positionX, positionZ) when the unit or skill instance is missing.
        var ownUnit = GetGGGUnit(netID);

        if (ownUnit != null)
        {
            var instPool = ownUnit.SkillInstPool;
            var inst = instPool.GetSkillInstByInstID(instID);
            if (inst != null)
            {
                // The record index is the current stage hit count with a floor of 1: hit count 0
                // reads record 1, and hit count 3 reads record 3.
                int effIndex = 1;
                if (inst.m_CurStageHitCount > 0)
                    effIndex = inst.m_CurStageHitCount;
                var p = inst.GetDelayStageRecordPoint(skillStageID, effIndex);
                return p;
            }
        }
        return new CSPoint2D(positionX, positionZ);
    }

    public static CSU1CS.CSBattleUnit GetEjectionUnit(int netID, int instID)
    {
        // Returns null when either the owner unit or the skill instance is missing; otherwise it
        // passes on the instance's recorded ejection unit.
        var ownUnit = GetGGGUnit(netID);

        if (ownUnit != null)
        {
            var instPool = ownUnit.SkillInstPool;
            var inst = instPool.GetSkillInstByInstID(instID);
            if (inst != null)
            {
                var u = inst.GetEjectionRecordUnit();

                return u;

            }
        }
        return null;
    }
}
