/*
 * Drives a small flyer through a state machine. The born state moves on to patrol or straight to
 * attack; patrol waits for attack; attack ends in dead, which shows an optional hit effect. OnBorn
 * places the flyer and starts the machine, HitTarget or HitCSBUTarget store a target and delay and
 * fire the attack trigger, and Update advances the machine each frame. Patrol wanders inside a
 * randomly sized circle around center, and a running average smooths both position and heading.
 * The smoothed heading sets the first Bezier control point when the attack begins.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class ShakeFlyController : WELLANOMonoBehaviour, IBGCUDroneController
{
    public Transform root;
    public Transform center;
    float timer = 0;
    Bezier path = null;

    // Update is called once per frame
    void Update()
    {
        if (stateMachine != null)
        {
            stateMachine.OnUpdate(Time.deltaTime);
        }
        // Setting reset restarts the machine after this frame's update has run.
        if (reset)
        {
            reset = false;
            stateMachine.Start();
        }
    }

    void OnEnable()
    {
        // Targets are dropped on enable so a reused object does not fly at an earlier target.
        target = null;
        csbuTarget = null;
    }

    #region 绽放状态

    public AnimationCurve attackFlySpeedCurve;
    private float DIR_CHG_TIME = 2.0f;
    public float dirChgTimer = 0.0f;
    public float radius = 1.5f;
    float RADIUS_RAND_RANGE_MIN = 1.0f;
    float RADIUS_RAND_RANGE_MAX = 2.0f;
    float curSita = 0.0f;
    private Vector3 curDir = Vector3.zero;
    public float sitaRandRange = 1.2f;
    public float yRandRange = 1.0f;
    public Vector3 curPos = Vector3.zero;
    public float moveSpeed = 1.2f;
    float MOVE_SPEED_RAND_RANGE_MIN = 0.5f;
    float MOVE_SPEED_RAND_RANGE_MAX = 1.5f;

    void FSM_OnBornStart()
    {
        // A dirChgTimer of 0 makes the first patrol update pick a heading at once; radius and
        // speed are re-rolled, in 1..2 and 0.5..1.5.
        dirChgTimer = 0.0f;
        curDir = Vector3.zero;
        curSita = 0.0f;
        curPos = Vector3.zero;
        radius = UnityEngine.Random.Range(RADIUS_RAND_RANGE_MIN, RADIUS_RAND_RANGE_MAX);
        moveSpeed = UnityEngine.Random.Range(MOVE_SPEED_RAND_RANGE_MIN, MOVE_SPEED_RAND_RANGE_MAX);
    }

    void FSM_OnBornUpdate(float deltaTime)
    {

    }

    private FSMInst CreateStateMachine()
    {
        FSMInst _stateMachine = new FSMInst();

        FSMState stateBorn = new FSMState(FSM_OnBornStart, FSM_OnBornUpdate, null);
        FSMState statePatrol = new FSMState(FSM_OnPatrolStart, FSM_OnPatrolUpdate, null);
        FSMState stateAttack = new FSMState(FSM_OnAttackStart, FSM_OnAttackUpdate, null);
        FSMState stateDead = new FSMState(FSM_OnDeadStart, null, null);

        triggerAttack = _stateMachine.CreateTrigger();
        triggerDead = _stateMachine.CreateTrigger();

        // Patrol is reached from born through an action built from bornTime; dead has no actions,
        // so there is no way out of it.
        stateBorn.AddAction(new FSMAction(triggerAttack, stateAttack));
        stateBorn.AddAction(new FSMAction(bornTime, statePatrol));

        statePatrol.AddAction(new FSMAction(triggerAttack, stateAttack));

        stateAttack.AddAction(new FSMAction(triggerDead, stateDead));

        _stateMachine.AddState(stateBorn);
        _stateMachine.AddState(statePatrol);
        _stateMachine.AddState(stateAttack);
        _stateMachine.AddState(stateDead);


        return _stateMachine;
    }

    #endregion

    #region 巡逻状态

    void FSM_OnPatrolStart()
    {
        timer = 0;
        // Smoothing starts from the center itself and a forward heading.
        newPos = center.position;
        moveDir = Vector3.forward;

    }

    void FSM_OnPatrolUpdate(float deltaTime)
    {
        // 方向切换
        dirChgTimer -= deltaTime;
        if (dirChgTimer <= 0)
        {
            dirChgTimer = DIR_CHG_TIME;
            radius = UnityEngine.Random.Range(RADIUS_RAND_RANGE_MIN, RADIUS_RAND_RANGE_MAX);
            moveSpeed = UnityEngine.Random.Range(MOVE_SPEED_RAND_RANGE_MIN, MOVE_SPEED_RAND_RANGE_MAX);
            // E.g. curSita 0 plus a step of 0.5 with radius 1.5 aims at x ≈ 1.32, z ≈ 0.72, with y
            // random within ±yRandRange; only the direction toward that point is kept.
            curSita += UnityEngine.Random.Range(-sitaRandRange, sitaRandRange);
            float x = Mathf.Cos(curSita) * radius;
            float z = Mathf.Sin(curSita) * radius;
            float y = UnityEngine.Random.Range(-yRandRange, yRandRange);
            var newDst = new Vector3(x, y, z);
            var dir = newDst - curPos;
            curDir = dir;
            curDir.Normalize();
        }

        // 位移移动
        var newCurPos = curPos + curDir * moveSpeed * deltaTime;
        // Stepping outside the circle on the XZ plane turns the heading back toward the middle of
        // the circle for this step.
        if (newCurPos.x * newCurPos.x + newCurPos.z * newCurPos.z > radius * radius)
        {
            // 反向
            curDir = Vector3.zero - curPos;
            curDir.Normalize();
            newCurPos = curPos + curDir * moveSpeed * deltaTime;
        }
        curPos = newCurPos;
        Vector3 newTargetPos = curPos;
        // 跟随中心
        if (root != null)
        {
            // The implicit Vector3-to-Vector4 conversion sets w to 0, so only root's rotation and
            // scale apply; center.position supplies the translation.
            newTargetPos = root.localToWorldMatrix * newTargetPos;
        }
        newTargetPos += center.position;

        // With smoothFrame 3, each frame moves a third of the way from the averaged position
        // toward the new target.
        newPos = CalcAverageValue(newPos, newTargetPos, smoothFrame);
        var dir2 = (newPos - transform.position).normalized;
        transform.position = newPos;

        moveDir = CalcAverageValue(moveDir, dir2, smoothFrame);
    }

    #endregion

    #region 攻击状态

    public float attackFlyP1Rate = 0.3f;
    public Vector3 attackFlyP2 = Vector3.zero;
    Vector3 moveDir = Vector3.zero;

    void FSM_OnAttackStart()
    {
        CreateBezierImpl();
        flyDuration = 0;
    }

    void FSM_OnAttackUpdate(float deltaTime)
    {
        flyDuration += deltaTime;
        // Past hitDelay, or with no path because there was no target, the machine goes to dead;
        // otherwise the path is sampled at flyDuration / hitDelay, e.g. 1.5 s of 3 s gives 0.5.
        if (flyDuration > hitDelay || path == null)
        {
            stateMachine.SetTrigger(triggerDead);
            return;
        }

        //let's start at this sample time;
        Vector3 pos = path.GetPointAtTime(flyDuration / hitDelay);
        //for simplicity let's point towards the next location;
        Vector3 fwd = (pos - transform.position).normalized;
        transform.position = pos;

        moveDir = CalcAverageValue(moveDir, fwd, smoothFrame);
        // Facing follows the smoothed heading, so turns ease in over smoothFrame frames.
        Quaternion rot = Quaternion.LookRotation(moveDir);

        transform.rotation = rot;
    }

    #endregion

    #region 死亡状态
    private GameObject hitEfx = null;
    private float hitEfxLifeTime = 1;
    void FSM_OnDeadStart()
    {
        if (hitEfx == null)
        {
            return;
        }
        hitEfx.SetActive(true);
        hitEfx.transform.position = gameObject.transform.position;
        // The effect is placed where the flyer ended, then handed to the pool's Destroy with
        // hitEfxLifeTime.
        BGObjectPoolManager.Instance.Destroy(hitEfx, hitEfxLifeTime);
    }
    #endregion

    #region 对IBGCUDroneController接口的实现
    public bool reset;
    public float bornTime = 0.5f;

    /// <summary>
    /// 攻击到命中延迟时间
    /// </summary>
    public float hitDelay = 3f;

    public int smoothFrame = 3;

    FSMInst stateMachine;
    [NonSerialized]
    int triggerAttack;
    int triggerDead;

    public GameObject target;
    public CSU1CS.CSBattleUnit csbuTarget;
    float flyDuration;
    float hitOffset = 0.0f;

    public void OnBorn(Transform _root, Transform _center, Vector3 _bornOffset)
    {
        root = _root;
        center = _center;
        //定位到center点上
        transform.position = center.position + _bornOffset;
        // The machine is built once and reused; every OnBorn restarts it.
        if (stateMachine == null)
        {
            stateMachine = CreateStateMachine();
        }
        stateMachine.Start();
    }

    public void HitTarget(GameObject _target, float _hitDelay, float _offset)
    {
        target = _target;
        hitDelay = _hitDelay;
        hitOffset = _offset;
        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    /// <summary>
    /// Unlike HitTarget, this leaves target and hitOffset untouched, and CreateBezierImpl uses
    /// target first whenever it is set.
    /// </summary>
    public void HitCSBUTarget(CSU1CS.CSBattleUnit _target, float _hitDelay)
    {
        csbuTarget = _target;
        hitDelay = _hitDelay;
        if (stateMachine != null)
        {
            stateMachine.SetTrigger(triggerAttack);
        }
    }

    public void SetHitEfx(GameObject _hitEfx, float lifeTime)
    {
        hitEfx = _hitEfx;
        hitEfxLifeTime = lifeTime;
    }

    protected void CreateBezierImpl()
    {
        Vector3 p0 = transform.position;

        Vector3 p3 = Vector3.zero;
        if (target == null)
        {
            if (csbuTarget == null)
            {
                WELLANOLog.LogInfo("target and csbutarget null");
                return;
            }
            CSPoint2D curPosCS = csbuTarget.GetCurPos();
            // With mirroring on and a local team index of 2, the logic position is mirrored before
            // use.
            if (BattleLogicUtil.mirrorEnable)
            {
                if (BattleLogicUtil.myTeamIdx == 2)
                {
                    curPosCS = BattleLogicUtil.MirrorZ(curPosCS);
                }
            }
            // The logic point's x and y map to world x and z; the height comes from the terrain
            // plus the unit's fly_height and half its height.
            p3 = new Vector3((float)curPosCS.x, 0f, (float)curPosCS.y);
            p3.y = LuaUtil.TerrainSampleHeight(p3);
            CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(csbuTarget.resID);
            if (unitCDesc != null)
            {
                p3.y = p3.y + unitCDesc.fly_height;
                p3.y = p3.y + unitCDesc.height * 0.5f;
            }
        }
        else
        {
            p3 = target.transform.position;
            // 目标添加偏移
            if (hitOffset > 0f)
            {
                // Both angles lie in 0..π/2, so the offset only adds to x and z; e.g. hitOffset 2
                // with an angle of π/6 adds 1 to x.
                float xRand = Random.Range(0, Mathf.PI * 0.5f);
                p3.x += hitOffset * Mathf.Sin(xRand);
                float zRand = Random.Range(0, Mathf.PI * 0.5f);
                p3.z += hitOffset * Mathf.Cos(zRand);
            }
        }

        var disTarget = Vector3.Distance(p0, p3);


        moveDir.Normalize();
        // E.g. 10 units from the target with attackFlyP1Rate 0.3 puts the first control point 3
        // units ahead along the current heading.
        Vector3 p1 = moveDir * disTarget * attackFlyP1Rate + transform.position;
        // attackFlyP2 is an offset in this object's local space, scaled by the distance, so it
        // turns with the flyer.
        Vector3 p2 = transform.InverseTransformPoint(p3) + attackFlyP2 * disTarget;
        p2 = transform.TransformPoint(p2);

        path = new Bezier(transform.position, p1, p2, p3, attackFlySpeedCurve);
    }

    #endregion

    Vector3 newPos = Vector3.zero;
    Vector3 CalcAverageValue(Vector3 avgValue, Vector3 value, int count)
    {
        if (avgValue.magnitude < 0.000001)
        {
            return value;
        }
        else
        {
            // A weighted running average, old value count - 1 to new value 1; e.g. old (3,0,0),
            // new (0,0,0) and count 3 give (2,0,0). A near-zero old value is replaced outright.
            return (avgValue * (count - 1) + value) / count;
        }

    }
}
