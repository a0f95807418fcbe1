/*
 * Drives a turret bone on top of its skeletal animation and fires queued projectiles. A four-state
 * machine (idle, attack, freeze, siege) is built in OnEnable and started on the next OnUpdate, and
 * it decides each frame how the joint should turn. OnLateUpdate captures the animated joint
 * rotation, runs that machine and writes the resulting curRotation back to the joint. Turning is a
 * yaw offset from the body's forward to a flat target direction, either eased over time or slerped
 * at turnSpeed, laid over the animated pose. Projectile requests wait in a list and are launched
 * from OnUpdate once their delay has passed.
 */
using WELLANO;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

/*
 * 控制炮台动作
 */
public class BGCUTurretController : BGCUCompElement
{
    #region types
    enum ActionType
    {
        AutoScan,           //自动扫描
        WithoutScan,        //不自动扫描
    }
    #endregion

    ActionType actionType;

    public BGCUTurretController(BGCUCompCache compCache)
        : base(compCache)
    {

    }

    /// <summary>
    /// Type 5 turns off the idle scanning; any other value turns it on.
    /// </summary>
    public void SetTurnType(int type)
    {
        if (type == 5)
        {
            actionType = ActionType.WithoutScan;
        }
        else
        {
            actionType = ActionType.AutoScan;
        }
    }

    BGCUDataController dataCtrl;
    /// <summary>
    /// Looked up from the component cache on first use and kept after that.
    /// </summary>
    BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }
            return dataCtrl;
        }
    }

    int jointFindCount;
    public Transform turretJoint;

    [NoToLua]
    public Transform TurretJoint
    {
        // While the joint is not found, the lookup runs on at most two calls. From the third call
        // on it returns null without searching, so a turret whose bone is missing stops turning
        // for good. Finding the joint seeds curRotation, so the first blend starts from the
        // joint's own pose.
        get
        {
            if (turretJoint == null)
            {
                jointFindCount++;
                if (jointFindCount > 2)
                {
                    return null;
                }

                Transform anchor = DataCtrl.GetAnchorPoint(jointName);
                if (anchor != null)
                {
                    turretJoint = anchor;
                    curRotation = turretJoint.rotation;
                }
            }
            return turretJoint;
        }
    }

    //炮台是否可用
    bool turretEnable = true;

    //记录了一次朝向的时间
    float idleTurnTimer;

    public Vector3 enemyBasePos = Vector3.zero;

    //关节名字
    public string jointName = "Bip01 Spine1";

    //当前关节四元数，用于动作最终更新多个动作状态时使用
    Quaternion curRotation = Quaternion.identity;

    //目标朝向
    public Vector3 target = Vector3.zero;

    //转向速度
    public float turnSpeed = 100;

    //上次关节四元数，用于闲置四元数改变时，锁定朝向使用（持续冻结/攻城）
    Quaternion lastRotation = Quaternion.identity;
    BGCUEaseOutElasticRotation easeRotation;

    //待机状态机
    FSMInst stateMachine;

    bool resetFSM = false;
    public float idleTime = 5f;
    //进入idle状态的原点
    Quaternion scanStartRotation;
    Quaternion lastAddRotation; //上一次最终设置到炮台上的值
    Quaternion frameLateRotation;  //当前时刻lateUpdate，上一次 在骨骼动画后的值
    Vector3 targetDir;
    Quaternion randomRot = Quaternion.identity;

    //待机时瞄准一个新的位置，距离为敌方基座中线
    public float defaultAdjustment = 0.6f;

    public float idleTurnCD = 0.8f;

    public float idleDir = 30f;

    void FSM_OnIdleStart()
    {
        // Scanning turrets first ease back toward the enemy base over 0.8 to 2 seconds. The timer
        // adds idleTurnCD, so the next scan waits until this ease ends plus the cooldown.
        if (actionType == ActionType.AutoScan)
        {
            //开始时先朝回基座中点
            float duration = UnityEngine.Random.Range(0.8f, 2f);
            OnEaseTurnToTarget(duration, defaultAdjustment, enemyBasePos);
            idleTurnTimer = idleTurnCD + duration;
        }

    }

    void FSM_OnIdleUpdate(float deltaTime)
    {
        idleTurnTimer -= deltaTime;
        // Each expiry starts a new 2 to 3.5 second ease toward the base, turned by a random yaw
        // within ±idleDir degrees, e.g. ±30.
        if (idleTurnTimer <= 0 && actionType == ActionType.AutoScan)
        {
            float duration = UnityEngine.Random.Range(2f, 3.5f);
            idleTurnTimer = duration + idleTurnCD;
            //现在需求是移除靠近敌方范围的区域
            OnEaseTurnToTarget(duration, defaultAdjustment, enemyBasePos, UnityEngine.Random.Range(-idleDir, idleDir));
        }

        TurnTurret();
    }

    void FSM_OnIdleEnd()
    {
        randomRot = Quaternion.identity;
    }

    void FSM_OnAttackUpdate(float deltaTime)
    {
        TurnTurret();
    }

    void FSM_OnFreezeUpdate(float deltaTime)
    {
        // Freeze and siege hold the rotation written to the joint on the previous late update.
        curRotation = MathUtility.CopyQuaternion(curRotation, lastRotation);
    }

    void FSM_OnSiegeUpdate(float deltaTime)
    {
        curRotation = MathUtility.CopyQuaternion(curRotation, lastRotation);
    }

    int triggerAttack;
    int triggerSiegeStart;
    int triggerSiegeEnd;
    int triggerFreezeStart;
    int triggerFreezeEnd;

    /// <summary>
    /// Idle can go to attack, freeze or siege. Attack can return to idle through an action built
    /// from idleTime, restart itself on a new attack trigger, or go to freeze or siege. Freeze and
    /// siege leave only to idle, on their end triggers. idleTime is read once here, so later
    /// changes don't affect a machine that is already built.
    /// </summary>
    FSMInst CreateStateMachine()
    {
        FSMInst fsm = new FSMInst();
        FSMState idle = new FSMState(FSM_OnIdleStart, FSM_OnIdleUpdate, FSM_OnIdleEnd);
        FSMState attack = new FSMState(null, FSM_OnAttackUpdate, null);
        FSMState freeze = new FSMState(null, FSM_OnFreezeUpdate, null);
        FSMState siege = new FSMState(null, FSM_OnSiegeUpdate, null);

        triggerAttack = fsm.CreateTrigger();
        triggerSiegeStart = fsm.CreateTrigger();
        triggerSiegeEnd = fsm.CreateTrigger();
        triggerFreezeStart = fsm.CreateTrigger();
        triggerFreezeEnd = fsm.CreateTrigger();

        idle.AddAction(new FSMAction(triggerAttack, attack));
        idle.AddAction(new FSMAction(triggerFreezeStart, freeze));
        idle.AddAction(new FSMAction(triggerSiegeStart, siege));

        attack.AddAction(new FSMAction(idleTime, idle));
        attack.AddAction(new FSMAction(triggerAttack, attack));
        attack.AddAction(new FSMAction(triggerFreezeStart, freeze));
        attack.AddAction(new FSMAction(triggerSiegeStart, siege));

        freeze.AddAction(new FSMAction(triggerFreezeEnd, idle));

        siege.AddAction(new FSMAction(triggerSiegeEnd, idle));

        fsm.AddState(idle);
        fsm.AddState(attack);
        fsm.AddState(freeze);
        fsm.AddState(siege);

        return fsm;
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public override void OnEnable()
    {
        // The machine is built once and kept across disables; resetFSM makes the next OnUpdate
        // start it again. The trigger methods need the machine, so they must not run before the
        // first OnEnable.
        if (stateMachine == null)
        {
            stateMachine = CreateStateMachine();
        }
        resetFSM = true;
        startPause = false;
    }

    //执行转向
    void TurnTurret()
    {
        if (TurretJoint == null)
        {
            return;
        }
        float deltaTime = Time.deltaTime;
        float progress = 0;

        // The offset is the yaw from the body's forward to the flat target direction, with the
        // idle random yaw put in front of it.
        Vector3 startDir = transform.TransformDirection(Vector3.forward);
        Quaternion randomRotation = Quaternion.FromToRotation(startDir, targetDir);

        randomRotation = randomRot * randomRotation;

        if (easeRotation != null)
        {
            if (!easeRotation.OnUpdate(deltaTime, out progress))
            {
                easeRotation = null;
            }
            easeProgress = progress;
            // SlerpUnclamped lets ease progress outside 0..1 carry past either end. The offset is
            // laid over this frame's animated pose, not over the last written rotation.
            randomRotation = Quaternion.SlerpUnclamped(scanStartRotation, randomRotation, progress);
            curRotation = randomRotation * frameLateRotation;
        }
        else
        {
            Quaternion laterRotation = randomRotation * frameLateRotation;
            // The blend weight is turnSpeed times deltaTime, clamped to 1. The default 100 at 60
            // fps gives about 1.7, so the turret snaps to its target; a turnSpeed of 30 closes
            // about half the gap each frame.
            curRotation = Quaternion.Slerp(curRotation, laterRotation, Mathf.Clamp01(turnSpeed * deltaTime));
        }

        if (IsDebug())
        {
            WELLANOLogBase.LogErr("TurnTurret " + Quaternion.Angle(lastAddRotation, randomRotation)+","+frameLateRotation);
        }

        // Only the offset is kept, not the final rotation, so the next ease starts from where this
        // one left the offset.
        lastAddRotation = MathUtility.CopyQuaternion(lastAddRotation, randomRotation);
    }

    bool IsDebug()
    {
        return false;
    }

    //立即转向指定位置
    bool OnTurnToTarget(Vector3 _target)
    {
        if (TurretJoint == null)
        {
            return false;
        }
        Vector3 targetDir = GetTargetDir(_target);
        // A zero direction (target straight above or below the turret) leaves the old aim in place
        // and reports failure.
        if (targetDir.magnitude < 1e-05)
        {
            return false;
        }
        this.targetDir = targetDir;
        randomRot = Quaternion.identity;
        // An ease that is already running is not cleared here and keeps control in TurnTurret
        // until it finishes.
        turnSpeed = Mathf.Max(this.turnSpeed, 1f);

        if (IsDebug())
        {
            WELLANOLog.LogInfo("OnTurnToTarget " + _target);
        }
        return true;
    }

    void OnEaseTurnToTarget(float duration, float adjustment, Vector3 targetPos, float randomDir = 0f)
    {        
        if (TurretJoint == null)
        {
            return;
        }
        Vector3 targetDir = GetTargetDir(targetPos);
        if (targetDir.magnitude < 1e-05)
        {
            return;
        }
        this.targetDir = targetDir;
        randomRot = Quaternion.AngleAxis(randomDir, Vector3.up);
        easeRotation = new BGCUEaseOutElasticRotation();
        easeRotation.Init(adjustment, duration);
        // Starting from the last applied offset keeps the turn continuous with whatever the turret
        // was doing.
        scanStartRotation = MathUtility.CopyQuaternion(scanStartRotation, lastAddRotation);

        if (IsDebug())
        {
            WELLANOLog.LogInfo("OnEaseTurnToTarget " + targetPos);
        }
    }
    #region life_circle

    [NoToLua]
    public override void OnUpdate()
    {
        if (resetFSM)
        {
            resetFSM = false;
            stateMachine.Start();
        }

        //发射弹道发射逻辑
        for (int i = projectileInfos.Count - 1; i >= 0; i--)
        {
            // The list is walked backward so RemoveAt doesn't skip the next entry. A shot fires on
            // the first update after its scheduled time.
            if (projectileInfos[i].time < Time.timeSinceLevelLoad)
            {
                LaunchProjectile(projectileInfos[i]);
                projectileInfos.RemoveAt(i);
            }
        }
    }

    [NoToLua]
    public void OnLateUpdate()
    {
        // A dead turret is left entirely to its animation.
        if (!turretEnable)
        {
            return;
        }

        if (TurretJoint == null)
        {
            return;
        }

        // This runs after animation, so the captured rotation is this frame's animated pose. The
        // state machine computes curRotation from it, and the result overrides the animation on
        // the joint.
        frameLateRotation = MathUtility.CopyQuaternion(frameLateRotation, TurretJoint.rotation);
        
        if (stateMachine != null)
        {
            stateMachine.OnUpdate(Time.deltaTime);
        }

        if (IsDebug())
        {
            WELLANOLogBase.LogErr("LateUpdate " + Quaternion.Angle(lastRotation, curRotation));
        }

        TurretJoint.rotation = MathUtility.CopyQuaternion(TurretJoint.rotation, curRotation);
        lastRotation = MathUtility.CopyQuaternion(lastRotation, TurretJoint.rotation);


    }

    #endregion

    Vector3 GetTargetDir(Vector3 _target)
    {
        // Moving the target to the turret's height makes the direction horizontal, so the turret
        // only yaws.
        Vector3 direct = new Vector3(_target.x, transform.position.y, _target.z);
        Vector3 targetDir = direct - transform.position;
        return targetDir.normalized;
    }

    #region turret_action

    int triggerSkillAttack;

    bool startPause = false;

    float easeProgress = 0f;

    //指定角度自由转向
    [NoToLua]
    public void OnTurretTurn(Vector3 _target)
    {
        if (OnTurnToTarget(_target))
        {
            //进入攻击状态
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    [NoToLua]
    public void OnTurretEaseTurn(float duration, Vector3 _target)
    {
        stateMachine.SetTrigger(triggerAttack);
        OnEaseTurnToTarget(duration, defaultAdjustment, _target);
        startPause = true;
    }

    #endregion

    #region state of ctrl

    //角色出生时执行
    [NoToLua]
    public void OnBorn(Vector3 targetPos)
    {
        enemyBasePos = targetPos;
        if (OnTurnToTarget(enemyBasePos))
        {
            turretEnable = true;
        }
    }

    [NoToLua]
    public void OnDead()
    {
        turretEnable = false;
    }

    #endregion

    #region state_machine

    [NoToLua]
    public void OnSiegeMode(int mode, float duration)
    {
        // Fires the siege-end trigger, which only the siege state reacts to; it sends that state
        // back to idle.
        stateMachine.SetTrigger(triggerSiegeEnd);
    }




    [NoToLua]
    public void OnSimpleStateOp(int stateID, int op)
    {
        // Only state 2 is handled: op 1 freezes the turret, op 3 releases it, and other values do
        // nothing.
        if (stateID == 2)
        {
            if (op == 1)
            {
                stateMachine.SetTrigger(triggerFreezeStart);
            }
            else if (op == 3)
            {
                stateMachine.SetTrigger(triggerFreezeEnd);
            }
        }
    }

    #endregion

    #region projectile

    List<ProjectileInfo> projectileInfos = new List<ProjectileInfo>();

    [NoToLua]
    public void OnProjectile(GameObject projectileObj, GameObject explosionEfx, Vector3 targetPos, string launchPoint, float launchSpeed, float gravity, float delayTime)
    {
        // Without a projectile, the explosion effect is handed back to the pool and nothing is
        // queued.
        if (projectileObj == null)
        {
            if (explosionEfx != null)
            {
                BGObjectPoolManager.Instance.Destroy(explosionEfx, -1f);
            }
            return;
        }

        ProjectileInfo projectileInfo = new ProjectileInfo();
        projectileInfo.projectileObj = projectileObj;
        projectileInfo.explosionEfx = explosionEfx;
        projectileInfo.targetPos = targetPos;
        projectileInfo.launchPoint = launchPoint;
        projectileInfo.launchSpeed = launchSpeed;
        projectileInfo.gravity = gravity;
        // The launch time is absolute level time. The controller is looked up once here rather
        // than at launch.
        projectileInfo.time = Time.timeSinceLevelLoad + delayTime;
        projectileInfo.controller = projectileObj.GetComponent<ProjectileController>();
        projectileInfos.Add(projectileInfo);
    }

    [NoToLua]
    public void LaunchProjectile(ProjectileInfo projectileInfo)
    {
        if (projectileInfo == null || projectileInfo.projectileObj == null)
        {
            return;
        }
        Transform anchor = DataCtrl.GetAnchorPoint(projectileInfo.launchPoint);
        if (anchor != null)
        {
            // Falls back to the turret's own position when the named launch anchor isn't found.
            projectileInfo.projectileObj.transform.position = anchor.position;
        }
        else
        {
            projectileInfo.projectileObj.transform.position = this.transform.position;
        }
        projectileInfo.projectileObj.transform.localScale = gameObject.transform.localScale;
        projectileInfo.projectileObj.SetActive(true);
        if (projectileInfo.controller != null)
        {
            projectileInfo.controller.Launch(projectileInfo);
        }
        else
        {
            WELLANOLogBase.LogErr("没有找到发射组件");
        }
    }
    #endregion
}
