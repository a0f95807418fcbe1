using System;
using UnityEngine;

#region BaseMover
internal abstract class BGUBaseMover
{
    protected BGCUMovement parent = null;
    public const float s_rad2Deg = 180.0f / Mathf.PI;

    public BGUBaseMover(BGCUMovement parent)
    {
        this.parent = parent;
    }
    public abstract void Reset();
    public virtual void OnThreadUpdate(float delta) { }
    public abstract void OnUpdate(float delta);

    public static float CSPointToAngle(CSPoint2D pt)
    {
        float radius = Mathf.Atan2((float)pt.x, (float)pt.y);
        float deg = s_rad2Deg * radius;
        return (deg + 360) % 360;

    }

    protected bool isFinished = true;
    public bool IsFinished()
    {
        return isFinished;
    }
}
#endregion

#region RunMover
internal class BGURunMover : BGUBaseMover
{
    private float lerpTime = 0.0f;
    private CSPoint2D lastSvrDir = new CSPoint2D();

    CSPoint2D mUpdateSvrDir = new CSPoint2D();
    Vector3 mUpdatePos = new Vector3();

    public BGURunMover(BGCUMovement parent) : base(parent)
    {
    }

    public override void Reset()
    {
        lastSvrDir.x = 0;
        lastSvrDir.y = 0;
        mUpdateSvrDir = new CSPoint2D();
        mUpdatePos = new Vector3();
        lerpTime = 0;
    }

    public override void OnThreadUpdate(float delta)
    {
        BGCUDataController data = parent.dataCtrl;
        int netID = data.netID;
        bool isAutoMove = (data.BUGetMoveMode() == (int)CSEMoveMode.CS_MM_AUTO);
        Vector3 pos = parent.GetPosition();
        lerpTime = delta / ( 1 / (float)U1G.BGConfigManager.unitLogicTickTimes);
        CSPoint2D curPos = data.BUGetCurPos();
        float x = (float)curPos.x;
        float y = (float)curPos.y;

        pos.x = Mathf.Lerp(pos.x, x, lerpTime);
        pos.z = Mathf.Lerp(pos.z, y, lerpTime);

        pos.y = 0;
        float floorY = LuaUtil.TerrainSampleHeight(pos);
        pos.y = floorY;

        CSPoint2D svrDir = data.BUGetCurDir();
        mUpdateSvrDir = svrDir;

        mUpdatePos = pos;

    }

    public override void OnUpdate(float delta)
    {
        parent.SetPosition(mUpdatePos);

        if (lastSvrDir.x != mUpdateSvrDir.x || lastSvrDir.y != mUpdateSvrDir.y)
        {
            //转成float型
            parent.SetRotate2DSmooth(CSPointToAngle(mUpdateSvrDir));
            lastSvrDir = mUpdateSvrDir;
        }
    }
}
#endregion

#region FlyMover
internal class BGUFlyMover : BGUBaseMover
{
    private float lerpTime = 0.0f;
    private CSPoint2D lastSvrDir = new CSPoint2D();
    Vector3 mUpdatePos = new Vector3();

    public BGUFlyMover(BGCUMovement parent):base(parent)
    {
    }

    public override void Reset()
    {
        lastSvrDir.x = 0;
        lastSvrDir.y = 0;
        mUpdatePos = new Vector3();
    }

    public override void OnThreadUpdate(float delta)
    {
        lerpTime = delta / (1 / (float)U1G.BGConfigManager.unitLogicTickTimes);

        BGCUDataController data = parent.dataCtrl;
        int netID = parent.dataCtrl.netID;
        bool isAutoMove = (data.BUGetMoveMode() == (int)CSEMoveMode.CS_MM_AUTO);
        Vector3 pos = parent.GetPosition();
        CSPoint2D curPos = data.BUGetCurPos();  //取得服务位置
        float x = (float)curPos.x;
        float y = (float)curPos.y;
        pos.x = Mathf.Lerp(pos.x, x, lerpTime);
        pos.z = Mathf.Lerp(pos.z, y, lerpTime);
        pos.y = 0;
        float floorY = LuaUtil.TerrainSampleHeight(pos);
        pos.y = floorY + parent.dataCtrl.flyHeight;


        CSPoint2D svrDir = data.BUGetCurDir();
        if (lastSvrDir.x != svrDir.x || lastSvrDir.y != svrDir.y)
        {
            //转成float型
            float targetRotate2D = CSPointToAngle(svrDir);
            parent.SetRotate2DSmooth(targetRotate2D);
            parent.SetRotateZ((parent.tmpRotate.y - targetRotate2D) / 3.0f);
            lastSvrDir = svrDir;
        }
        mUpdatePos = pos;
    }
    public override void OnUpdate(float delta)
    {
        parent.SetPosition(mUpdatePos);
    }
}
#endregion

#region DontTurnMover
internal class BGUDontTurnMover : BGUBaseMover
{
    private float lerpTime = 0.0f;
    private CSPoint2D lastSvrDir = new CSPoint2D();
    public BGUDontTurnMover(BGCUMovement parent) : base(parent)
    {       
    }
    public override void Reset()
    {

    }
    public override void OnUpdate(float delta)
    {
        BGCUDataController data = parent.dataCtrl;
        int netID = parent.dataCtrl.netID;
        bool isAutoMove = (data.BUGetMoveMode() == (int)CSEMoveMode.CS_MM_AUTO);
        Vector3 pos = parent.GetPosition();
        Vector3 sp;
        CSPoint2D curPos = parent.dataCtrl.BUGetCurPos();
        sp = new Vector3((float)curPos.x, 0, (float)curPos.y);

        if (BattleLogicUtil.CurIsGGGBattle())
        {
            pos.x = sp.x;
            pos.z = sp.z;

            float floorY = LuaUtil.TerrainSampleHeight(pos);
            pos.y = floorY + parent.dataCtrl.flyHeight;
            parent.SetPosition(pos);
        }
        else
        {
            lerpTime = delta / (1 / (float)U1G.BGConfigManager.unitLogicTickTimes);
            pos.x = Mathf.Lerp(pos.x, sp.x, lerpTime);
            pos.z = Mathf.Lerp(pos.z, sp.z, lerpTime);
            pos.y = 0;
            float floorY = LuaUtil.TerrainSampleHeight(pos);
            pos.y = floorY + parent.dataCtrl.flyHeight;
            parent.SetPosition(pos);
        }

        if (BattleLogicUtil.CurIsGGGBattle())
        {
            CSPoint2D svrDir = parent.dataCtrl.BUGetCurDir();
             float targetRotate = CSPointToAngle(svrDir);
            parent.SetRotate2DSmooth(targetRotate);
        }
    }
}
#endregion

#region  TeleportMover
internal class BGUTeleportMover : BGUBaseMover
{
    public BGUTeleportMover(BGCUMovement parent) : base(parent)
    {
    }
    public override void Reset()
    {
    }

    public override void OnUpdate(float delta)
    {
        BGCUDataController data = parent.dataCtrl;
        int netID = parent.dataCtrl.netID;
        Vector3 pos = parent.GetPosition();

        CSPoint2D curPos = parent.dataCtrl.BUGetCurPos();
        pos.x = (float)curPos.x;
        pos.z = (float)curPos.y;
        float floorY = LuaUtil.TerrainSampleHeight(pos);
        pos.y = floorY + parent.dataCtrl.flyHeight;

        parent.SetPosition(pos);
    }

}
#endregion

#region StabbedMover
internal class BGUStabbedMover : BGUBaseMover
{
    private float timer = 0;
    private float v0 = 0;
    private float g = 0;
    private float height = 20.0f;
    private float height0 = 0.0f;

    private float halfAirTime = 0;
    public BGUStabbedMover(BGCUMovement parent) : base(parent)
    {
    }
    public override void Reset()
    {
        timer = 0;
        int netID = parent.dataCtrl.netID;
        halfAirTime = (float)BattleLogicUtil.GetUnitDouble(netID, (int)CSEPropery.PROP_AIR_DURATION) / 2;
        g = 2 * height / (halfAirTime * halfAirTime);
        v0 = halfAirTime * g;
        height0 = parent.GetPosition().y;
    }

    public override void OnUpdate(float delta)
    {
        int netID = parent.dataCtrl.netID;
        Vector3 pos = parent.GetPosition();
        var tmp = BattleLogicUtil.GetUnitCurPos(netID);
        pos.x = (float)tmp.x;
        pos.z = (float)tmp.y;

        timer += delta;
        if (timer >= halfAirTime * 2)
        {
            pos.y = height0;
        }
        else
        {
            pos.y = height0 + v0 * timer - g * timer * timer / 2;
        }
        parent.SetPosition(pos);
    }
}
#endregion

#region JumpUP
internal class BGUJumpUpMover : BGUBaseMover
{
    public BGUJumpUpMover(BGCUMovement parent) : base(parent)
    {
    }

    private float timer = 0;
    private float jumpTime = 0;
    private float speed = 0;

    public override void Reset()
    {
        timer = 0;
        int netID = parent.dataCtrl.netID;
        int resID = parent.dataCtrl.resID;
        jumpTime = (float)BattleLogicUtil.GetUnitDouble(netID, (int)CSEPropery.PROP_MOVE_DURATION);
        speed = parent.dataCtrl.flyHeight / jumpTime;
    }

    public override void OnUpdate(float delta)
    {
        int netID = parent.dataCtrl.netID;
        Vector3 pos = parent.GetPosition();
        var tmp = BattleLogicUtil.GetUnitCurPos(netID);
        jumpTime = (float)BattleLogicUtil.GetUnitDouble(netID, (int)CSEPropery.PROP_MOVE_DURATION);
        speed = parent.dataCtrl.flyHeight / jumpTime;
        pos.x = (float)tmp.x;
        pos.z = (float)tmp.y;
        float floorY = LuaUtil.TerrainSampleHeight(pos);
        pos.y = floorY;
        timer += delta;
        float height = timer * speed;
        if (height > parent.dataCtrl.flyHeight)
        {
            height = parent.dataCtrl.flyHeight;
        }
        pos.y += height;
        parent.SetPosition(pos);
    }
}
#endregion

#region GGGJumpUp For Unit Born
internal class BGUGGGJumpUpMover : BGUBaseMover
{
    private float timer = 0;
    private float jumpTime = 0;
    private const float GRAVERTY = 200;
    static AnimationCurve jumpHeightCurve = null;
    public BGUGGGJumpUpMover(BGCUMovement parent) : base(parent)
    {
    }
    public void InitJumpCurve()
    {
        JumpHeightCurveObj jumpHeightCurveObj = BGObjectPoolManager.Instance.InstantiateObject(JumpHeightCurve.exportPath, true) as JumpHeightCurveObj;
        jumpHeightCurve = jumpHeightCurveObj.curve;
    }

    public override void Reset()
    {
        timer = 0;
        int netID = parent.dataCtrl.netID;
        int resID = parent.dataCtrl.resID;
        jumpTime = (float)BattleLogicUtil.GetUnitDouble(netID, (int)CSEPropery.PROP_MOVE_DURATION);
    }

    public override void OnUpdate(float delta)
    {
        if (jumpHeightCurve == null)
        {
            InitJumpCurve();
        }
        int netID = parent.dataCtrl.netID;
        Vector3 pos = parent.GetPosition();
        double speed = parent.dataCtrl.BUGetAttr((int)CSEPropery.PROP_SPEED);
        float deltaDis = (float)speed * delta;
        jumpTime = (float)BattleLogicUtil.GetUnitGGGMoveDuration(netID);

        var tp = BattleLogicUtil.GetUnitGGGMoveTargetPos(netID);
        Vector2 dir = new Vector2((float)tp.x - pos.x, (float)tp.y - pos.z);
        dir.Normalize();
        pos.x = pos.x + dir.x * deltaDis;
        pos.z = pos.z + dir.y * deltaDis;

        float floorY = LuaUtil.TerrainSampleHeight(pos);
        pos.y = floorY;

        if (timer >= jumpTime)
        {
            return;
        }
        timer += delta;
        double maxHeight = (0.5 * GRAVERTY * (jumpTime / 2f)) * (jumpTime / 2f);

        var jumpRate = timer / jumpTime;
        float height = (float)maxHeight * jumpHeightCurve.Evaluate(jumpRate);
        if (height <= 0)
        {
            height = 0;
        }
        pos.y += height + parent.dataCtrl.flyHeight;
        parent.SetPosition(pos);

        CSPoint2D curDir = parent.dataCtrl.BUGetCurDir();
        float angle = CSPointToAngle(curDir);
        parent.SetRotate2DSmooth(angle); 
    }
}
#endregion

#region FixedTimeTargetMover
// 于一段时间节奏内 到达固定位置 的移动
internal class BGUFixedTimeTargetMover : BGUBaseMover
{
    private float timer = 0;
    public float leftTime = 0;
    public Vector3 targetPos = new Vector3();

    public BGUFixedTimeTargetMover(BGCUMovement parent) : base(parent)
    {
    }
    public override void Reset()
    {
        timer = leftTime;
        isFinished = false;
    }

    public override void OnUpdate(float delta)
    {
        if (this.leftTime > 0)
        {
            leftTime -= delta;
            Vector3 pos = parent.GetPosition();
            float distance = Vector3.Distance(pos, targetPos);
            float speed = distance / leftTime;
            float deltaDis = speed * delta;

            Vector3 dir = targetPos - pos;
            dir.Normalize();

            if (leftTime > 0 && distance > deltaDis)
            {
                pos = pos + dir * deltaDis;
                parent.SetPosition(pos);
            }
            else
            {
                parent.SetPosition(targetPos);
            }
        }
        else
        {
            isFinished = true;
        }
    }
}
#endregion

public class BGCUMovement : BGCUCompElement
{
    private BGUBaseMover activeMover = null;
    private BGUBaseMover activeMoverBefore = null;
    private BGURunMover runMover = null;
    private BGUFlyMover flyMover = null;
    private BGUTeleportMover teleportMover = null;
    private BGUStabbedMover stabbedMover = null;
    private BGUDontTurnMover dontTurnMover = null;
    private BGUJumpUpMover jumpUpMover = null;
    private BGUGGGJumpUpMover gggJumpUpMOver = null;
    private BGUBaseMover activeBornMover = null;//出生时候的mover
    // 固定时间到某个点
    private BGUFixedTimeTargetMover fixedTimeTargetMover = null;

    float targetRotate2D = 0; // 目标面朝向
    float targetZRotate = 0;  // 目标Z轴旋转
    public BGCUDataController dataCtrl = null;
    static Transform camTrans = null;

	private bool disableCameraCull = false;
    bool alwaysDontTurn = false;
    CSPoint2D serverRotateLast;

    float bornDelay;
    int lastMoveMode;

    public Vector3 tmpRotate = new Vector3();
    private Vector3 realPosition = new Vector3();
    private Quaternion realRotation = new Quaternion();
    private bool isInCamera = true;

    public float bornDelayTimer = -1;//出生时间倒数
    public BGCUMovement(BGCUCompCache compCache) : base(compCache)
    {
        dataCtrl = compCache.CDataController;
        Init();
    }

    private BGURunMover LazyInitBGURunMover()
    {
        if (runMover == null)
        {
            runMover = new BGURunMover(this);
        }
        return runMover;
    }
    private BGUGGGJumpUpMover LazyInitBGUGGGJumpUpMover()
    {
        if (gggJumpUpMOver == null)
        {
            gggJumpUpMOver = new BGUGGGJumpUpMover(this);
        }
        return gggJumpUpMOver;
    }
    private BGUFlyMover LazyInitBGUFlyMover()
    {
        if (flyMover == null)
        {
            flyMover = new BGUFlyMover(this);
        }
        return flyMover;
    }
    private BGUTeleportMover LazyInitBGUTeleportMover()
    {
        if (teleportMover == null)
        {
            teleportMover = new BGUTeleportMover(this);
        }
        return teleportMover;
    }
    private BGUStabbedMover LazyInitBGUStabbedMover()
    {
        if (stabbedMover == null)
        {
            stabbedMover = new BGUStabbedMover(this);
        }
        return stabbedMover;
    }
    private BGUDontTurnMover LazyInitBGUDontTurnMover()
    {
        if (dontTurnMover == null)
        {
            dontTurnMover = new BGUDontTurnMover(this);
        }
        return dontTurnMover;
    }
    private BGUJumpUpMover LazyInitBGUJumpUpMover()
    {
        if (jumpUpMover == null)
        {
            jumpUpMover = new BGUJumpUpMover(this);
        }
        return jumpUpMover;
    }
    private BGUFixedTimeTargetMover LazyInitBGUFixedTimeTargetMover()
    {
        if (fixedTimeTargetMover == null)
        {
            fixedTimeTargetMover = new BGUFixedTimeTargetMover(this);
        }
        return fixedTimeTargetMover;
    }
 
    public static float AngleTo360(float input)
    {
        while (input < 0)
        {
            input += 360;
        }
        return input % 360;
    }

    void Init()
    {
        CSCUnitCDesc unitInfo = this.dataCtrl.unitCDesc;
        if (unitInfo.display_priority <= (int)EBGUDisplayPriority.EBG_UnitOptPrior_ChampionDirect)
        {
            disableCameraCull = true;
        }
        bornDelay = 0;
        CSCSummonUnitSDesc summonUnitSDesc = CSCGameDB.GetInstance().GetSummonUnitSDesc(this.dataCtrl.resID);
        if (summonUnitSDesc != null)
        {
            bornDelay = summonUnitSDesc.born_delay;
        }
    }

    public override void OnEnable()
    {
        realPosition = this.transform.localPosition;
        realRotation = this.transform.localRotation;
        lastMoveMode = 0;
        activeMover = null;
        isInCamera = true;
		if( camTrans == null && Camera.main != null )
			camTrans = Camera.main.transform;

        bornDelayTimer = bornDelay;
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public void OnSetRotateType()
    {
        // 方向固定的
        alwaysDontTurn = (dataCtrl.rotateType == (int)RotateType.TargetConvert || dataCtrl.rotateType == (int)RotateType.Fix || dataCtrl.rotateType == (int)RotateType.EditorFix);
    }

    public void SetRotate2DSmooth(float target)
    {
        targetRotate2D = target;
    }

    public void UpdateRotationZ(float deltaTime)
    {
        if (Mathf.Abs(tmpRotate.z) == 0 && Mathf.Abs(targetZRotate) == 0)
        {
            return;
        }

        float currentRotateZ = tmpRotate.z;
        float speed = dataCtrl.maxMoveTurnSpeed / 3.0f;
        float dis1 = BGCUMovement.AngleTo360(targetZRotate - currentRotateZ);
        if (dis1 <= speed * deltaTime || (360 - dis1) <= speed * deltaTime)
        {
            tmpRotate.z = targetZRotate;
            targetZRotate = 0;
        }
        else if (dis1 < 180)
        {
            tmpRotate.z = BGCUMovement.AngleTo360(currentRotateZ + speed * deltaTime);
        }
        else
        {
            tmpRotate.z = BGCUMovement.AngleTo360(currentRotateZ - speed * deltaTime);
        }
    }

    // 返回转向角度差
    public float UpdateRotation2DNorm(float delta)
    {
        float speed = dataCtrl.maxMoveTurnSpeed;
        if (speed <= 0)
        {
            speed = 600;
        }

        if (targetRotate2D != tmpRotate.y)
        {
            if (BGCUMovement.AngleTo360(targetRotate2D - tmpRotate.y) <= (speed*delta) || (360 - BGCUMovement.AngleTo360(targetRotate2D - tmpRotate.y)) <= (speed * delta))
            {
                tmpRotate.y = targetRotate2D;
            }
            else if (BGCUMovement.AngleTo360(targetRotate2D - tmpRotate.y) < 180)
            {
                tmpRotate.y = tmpRotate.y + speed * delta;
            }
            else
            {
                tmpRotate.y = tmpRotate.y - speed * delta;
            }
            float deltaAngle = realRotation.eulerAngles.y - tmpRotate.y;
            realRotation = Quaternion.Euler(tmpRotate);
            return deltaAngle;
        }
        return 0;
    }

    public float UpdateRotation2DAttacking(float delta)
    {
        CSPoint2D abc = BattleLogicUtil.GetUnitCurPos(dataCtrl.skillTargetNetID);
        if (abc.x == 0 && abc.y == 0) {
            return UpdateRotation2DNorm(delta);
        }

        var currentPos = realPosition;
        Vector3 targetPos = new Vector3((float)BattleLogicUtil.GetUnitCurPos(dataCtrl.skillTargetNetID).x, currentPos.y,
                                            (float)BattleLogicUtil.GetUnitCurPos(dataCtrl.skillTargetNetID).y);
        if (currentPos == targetPos)
        {
            return UpdateRotation2DNorm(delta);

        }
        var targetRot = Quaternion.LookRotation(targetPos - currentPos);
        //歌舞伎门客户端攻击转向逻辑
        var duration = dataCtrl.skillTurnDuration;
        if (duration > 0)
        {
            CSPoint2D curPos = BattleLogicUtil.GetUnitCurPos(dataCtrl.netID);
            currentPos = new Vector3((float)curPos.x, currentPos.y, (float)curPos.y);
            var deltaAngle = targetRot.eulerAngles.y - realRotation.eulerAngles.y;
            deltaAngle = Mathf.LerpAngle(0, deltaAngle, delta / duration);
            realRotation = realRotation * Quaternion.AngleAxis(deltaAngle, Vector3.up);
            dataCtrl.skillTurnDuration = Mathf.Max(0, dataCtrl.skillTurnDuration - delta);
            //tmpRotate是Euler角度，用于转向的lerp
            tmpRotate = realRotation.eulerAngles; 
            return deltaAngle;
        }
        else
        {
            if (realRotation != targetRot)
            {
                float deltaAngle = realRotation.eulerAngles.y - targetRot.eulerAngles.y;

                realRotation = targetRot;
                tmpRotate = realRotation.eulerAngles; 
                return deltaAngle;
            }
            return 0;

        }

       
    }

    public float UpdateRotation2D(float delta)
    {
        if (DontTurn())
        {
            return 0;
        }
        if (dataCtrl.BUGetMoveMode() == (int)CSEMoveMode.CS_MM_SKILL_MOVE) {
            var currentPos = realPosition;
            CSPoint2D temp = BattleLogicUtil.GetUnitSkillMoveTargetPos(dataCtrl.netID);
            Vector3 targetPos = new Vector3((float)temp.x, currentPos.y, (float)temp.y);
            var targetRot = Quaternion.LookRotation(targetPos - currentPos);
            var deltaAngle = targetRot.eulerAngles.y - realRotation.eulerAngles.y;
            if (realRotation != targetRot)
            {
                realRotation = targetRot;
            }
            return deltaAngle;
        }

        bool isAttacking = dataCtrl.BUHasState((int)CSEBattleUnitState.CS_BUS_NOW_ATTACK);
        bool alreadyDead = (!dataCtrl.BUIsActive());
        if (alreadyDead) {
            return 0;
        }

        if (isAttacking)
        {
            return UpdateRotation2DAttacking(delta);
        }
        else
        {
            return UpdateRotation2DNorm(delta);
        }
    }

    public void OnLateUpdate()
    {
        var lastIsInCamera = isInCamera;
        CheckIsInCamera();
        if (!BattleLogicUtil.UnitISActive(dataCtrl.netID))
        {
            return;
        }

        float delta = Time.deltaTime;

        if (activeBornMover != null && !activeBornMover.IsFinished())
        {
            activeBornMover.OnUpdate(delta);
            return;
        }

        if (isInCamera)
        {
            transform.localRotation = realRotation;
        }

        if (activeMover != null)
        {
            activeMover.OnUpdate(delta);
        }
        else if (lastIsInCamera == false && isInCamera == true)
        {
            this.transform.localPosition = realPosition;
            if (!DontTurn())
            {
                this.transform.localRotation = realRotation;
            }
        }
    }


    //线程中Update
    public void OnThreadUpdate(float delta)
    {
        if (!BattleLogicUtil.UnitISActive(dataCtrl.netID))
        {
            return;
        }
        int netID = dataCtrl.netID;
        float degree = UpdateRotation2D(delta);
        if (dataCtrl.BUIsBuilding())
        {
            return;
        }
        if (dataCtrl.BUGetTeamIdx() < 0)
        {
            return;
        }
        if (degree > 20)
        {
            return;
        }
        int moveMode = dataCtrl.BUGetMoveMode();
        switch(moveMode)
        {
            case (int)CSEMoveMode.CS_MM_NORM:
            case (int)CSEMoveMode.CS_MM_NONE:
            case (int)CSEMoveMode.CS_MM_RECEDE:
            case (int)CSEMoveMode.CS_MM_FOLLOW:
            case (int)CSEMoveMode.CS_MM_ADVANCE:
            case (int)CSEMoveMode.CS_MM_AUTO:
            case (int)CSEMoveMode.CS_MM_SKILL_MOVE:
            case (int)CSEMoveMode.CS_MM_MOVETARGET:
                {
                    if (dataCtrl.flyHeight <= 0)
                    {
                        activeMover = LazyInitBGURunMover();//BGURunMover
                    }
                    else
                    {
                        activeMover = LazyInitBGUFlyMover();//BGUFlyMover
                    }
                    break;
                }
            case (int)CSEMoveMode.CS_MM_TELEPORT:
                {
                    activeMover = LazyInitBGUTeleportMover();
                    break;
                }
            case (int)CSEMoveMode.CS_MM_STABBED:
                {
                    activeMover = LazyInitBGUStabbedMover();
                    break;
                }
            case (int)CSEMoveMode.CS_MM_ROLL_BACK:
                {
                    activeMover = LazyInitBGUJumpUpMover();
                    break;
                }
            case (int)CSEMoveMode.CS_MM_GGG:
                {
                    activeMover = LazyInitBGUGGGJumpUpMover();
                    break;
                }
            default:
                {
                    activeMover = LazyInitBGUDontTurnMover();
                    break;
                }
        }

        if (activeMover != null)
        {
            if(activeMoverBefore == null || (!object.ReferenceEquals(activeMoverBefore, activeMover)))
            {
                activeMoverBefore = activeMover;
            }
            if (lastMoveMode != moveMode)
            {
                activeMover.Reset();
            }
            activeMover.OnThreadUpdate(delta);
        }

        lastMoveMode = moveMode;
    }

    bool CheckIsInCamera()
    {
		if (LuaARUtil.IsARMode())
        {
            dataCtrl.isInCamera = true;
            return true;
        }
		#if !TEST_UNIT_MOVE
        if ( !disableCameraCull && U1G.BGConfigManager.isOutCameraOpt)
        {
			if( camTrans == null )
			{
                isInCamera = false;
			}
			else
			{
                if (BattleLogicUtil.CurIsGGGBattle()) 
                {
                    isInCamera = BGCameraCtrlGGG.IsServePosInCamera(new CSPoint2D(realPosition.x, realPosition.z));
                }
                else 
                {
                    var cameraX = camTrans.position.x;
                    isInCamera = realPosition.x > (cameraX - 60) && realPosition.x < (cameraX + 80);
                }
                if (dataCtrl != null)
                {
                    dataCtrl.isInCamera = isInCamera;
                }
            }
            return isInCamera;
        }
        else
#endif
        {
            isInCamera = true;
            if (dataCtrl != null)
            {
                dataCtrl.isInCamera = isInCamera;
            }
            return isInCamera;
        }
    }

    bool DontTurn()
    {
        if (this.alwaysDontTurn)
        {
            return true;
        }
        if (dataCtrl.BUHasSimpleState((int)CSEBattleUnitSimpleState.CS_BUSS_DRAW_BOW_IDLE))
        {
            return true;
        }
        if (dataCtrl.BUHasSimpleState((int)CSEBattleUnitSimpleState.CS_BUSS_SIT_DOWN))
        {
            return true;
        }
        return false;
    }


    public Vector3 GetPosition()
    {
        return realPosition;
    }
    public void SetPosition(Vector3 position)
    {
        realPosition = position;
        if (isInCamera)
        {
            transform.localPosition = position;
        }
    }

    public void SetRotate2DSooth(float target)
    {
        if(DontTurn())
        {
            return;
        }

        targetRotate2D = target;

    }
    public void SetRotateZ(float angle)
    {
        if (DontTurn())
        {
            return;
        }
        targetZRotate = angle;
    }
    public void SetRotation(Quaternion rotation)
    {
        realRotation = rotation;
        tmpRotate = rotation.eulerAngles;
        targetRotate2D = tmpRotate.y;
        if (isInCamera)
        {
            transform.localRotation = realRotation;
        }
    }

    public void SetActiveBornMover(int moveMode)
    {
        if (moveMode == (int)CSEMoveMode.CS_MM_GGG_DELAY)
        {
            activeBornMover = LazyInitBGUFixedTimeTargetMover();
        }
        if (activeBornMover != null)
        {
            activeBornMover.Reset();
        }
    }
    public void SetFixedTimeTargetMoverInfo(float time, Vector3 targetPos)
    {
        LazyInitBGUFixedTimeTargetMover();
        fixedTimeTargetMover.leftTime = time;
        fixedTimeTargetMover.targetPos = targetPos;
    }

}
