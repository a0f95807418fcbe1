/*
 * Flies a drone through born, patrol, attack-flight and dead states held in an FSMInst that Update
 * ticks each frame. OnBorn places the drone near center and starts the machine. While patrolling
 * it traces an ellipse around center with a swinging depth. HitTarget or HitCSBUTarget fire the
 * attack trigger, which builds a Bezier path to the target; the drone follows it for hitDelay
 * seconds before the dead state shows the hit effect.
 */
using UnityEngine;

public class OrbitFlyController : WELLANOMonoBehaviour, IBGCUDroneController
{
	public Transform root;
	public Transform center;
	public float patrolOffset = 0f;

	float timer = 0;
	Bezier path;
	public AnimationCurve attackFlySpeedCurve;
	public float attackFlyP1Rate = 0.3f;
	public Vector3 attackFlyP2 = Vector3.zero;
	public float patrolA = 1.0f;
	public float patrolB = 1.0f;
	public float patrolC = 1.0f;
	public float patrolPhase = 0.5f;
	public float patrolSpeed = 0f;
	public bool randomPatrolParam = true;
	public Vector2 ranA = new Vector2(2, 3);
	public Vector2 ranB = new Vector2(2, 3);
	public Vector2 ranC = new Vector2(-6, 6);
	public Vector2 ranZOffset = new Vector2(-5, 5);
	public Vector2 ranSpeed = new Vector2(3, 5);
	float cycleTime = 3.0f;
	Vector3 moveDir = Vector3.zero;
	Vector3 newPos = Vector3.zero;

	public float bornTime = 0.5f;
	public float hitDelay = 3.0f;
	FSMInst stateMachine;
	int triggerAttack;
	int triggerDead;
	public GameObject target;
    public CSU1CS.CSBattleUnit csbuTarget;
	float flyDuration;
	float hitOffset;

    public int smoothFrame = 3;

	public bool reset;
	GameObject hitEfx = null;
	float hitEfxLifeTime = 1.0f;

	void FSM_OnBornStart()
	{
		if (randomPatrolParam)
		{
			patrolA = Random.Range(ranA.x, ranA.y);
			patrolB = Random.Range(ranB.x, ranB.y);
			patrolC = Random.Range(ranC.x, ranC.y);
			patrolOffset = Random.Range(ranZOffset.x, ranZOffset.y);
			patrolSpeed = Random.Range(ranSpeed.x, ranSpeed.y);
		}

		// Cycle length is 2πB + 4(A − B) divided by a speed forced positive and at least 0.1. For
		// example, A = 3, B = 2 and speed 4 give (12.566 + 4) / 4 ≈ 4.14 seconds.
		cycleTime = 6.2831855f * patrolB + 4.0f * (patrolA - patrolB);
		patrolSpeed = Mathf.Abs(patrolSpeed);
		patrolSpeed = Mathf.Max(0.1f, patrolSpeed);
		cycleTime /= patrolSpeed;
	}

	void FSM_OnBornUpdate(float deltaTime)
	{
	}

	void FSM_OnPatrolStart()
	{
		timer = 0f;
		newPos = center.position;
		moveDir = Vector3.forward;
	}

	void FSM_OnPatrolUpdate(float deltaTime)
	{
		if (timer < cycleTime)
		{
			timer += deltaTime;
		}
		if (timer >= cycleTime)
		{
			timer = 0;
		}

		// rateTime runs from 1 to 0 over a cycle, so the angle sweeps from 2π down to 0. The depth
		// uses the same time shifted by patrolPhase, giving one full swing of z between -C and C
		// per cycle.
		float rateTime = 1.0f - timer / cycleTime;
		float phaseTime = 1.0f - timer / cycleTime + patrolPhase;

		float angle = 6.2831855f * rateTime; 
		float y = (Mathf.Cos(phaseTime * 2 * Mathf.PI) + 1.0f) * 0.5f;
		float z = Mathf.Lerp(-patrolC, patrolC, y);
		float x = patrolA * Mathf.Cos(angle);
		float yy = patrolB * Mathf.Sin(angle);
		float zz = z + patrolOffset;
		Vector3 newPos = new Vector3(x, yy, zz);
		if (root != null)
		{
			// Multiplying a matrix by a Vector3 converts it with w = 0, so root only rotates and
			// scales the offset; center.position adds the translation afterwards.
			newPos = root.localToWorldMatrix * newPos;
		}

		newPos += center.position;

        // The local newPos shadows the field, which holds the smoothed position. The heading is
        // taken from the smoothed step and then smoothed itself.
        this.newPos = CalcAverageValue(this.newPos, newPos, smoothFrame);
		Vector3 moveDir = (this.newPos - transform.position).normalized;
		transform.position = this.newPos;
        this.moveDir = CalcAverageValue(this.moveDir, moveDir, smoothFrame);
		Quaternion rotation = Quaternion.LookRotation(this.moveDir);
		transform.rotation = rotation;
	}

	void FSM_OnAttackStart()
	{
		CreateBezierImpl();

		flyDuration = 0f;
	}

	void FSM_OnAttackUpdate(float deltaTime)
	{
		flyDuration += deltaTime;
		// Flight time becomes the 0..1 fraction of hitDelay for the Bezier; passing hitDelay, or
		// having no path, fires the dead trigger.
		if (flyDuration > hitDelay || path == null)
		{
			stateMachine.SetTrigger(triggerDead);
			return;
		}

		Vector3 pos = path.GetPointAtTime(flyDuration / hitDelay);
		Vector3 moveDir = (pos - transform.position).normalized;
		transform.position = pos;

        this.moveDir = CalcAverageValue(this.moveDir, moveDir, smoothFrame);
		Quaternion rotation = Quaternion.LookRotation(this.moveDir);
		transform.rotation = rotation;
	}

	void FSM_OnDeadStart()
	{
		if (hitEfx == null)
		{
			return;
		}
		hitEfx.SetActive(true);
		hitEfx.transform.position = gameObject.transform.position;
		BGObjectPoolManager.Instance.Destroy(hitEfx, hitEfxLifeTime);
	}

	FSMInst CreateStateMachine()
	{
		FSMInst fsmInst = new FSMInst();
		FSMState bornState = new FSMState(FSM_OnBornStart, FSM_OnBornUpdate, null);
		FSMState patrolState = new FSMState(FSM_OnPatrolStart, FSM_OnPatrolUpdate, null);
		FSMState flyState = new FSMState(FSM_OnAttackStart, FSM_OnAttackUpdate, null);
		FSMState deadState = new FSMState(FSM_OnDeadStart, null, null);

		triggerAttack = fsmInst.CreateTrigger();
		triggerDead = fsmInst.CreateTrigger();

		// Born leaves for fly on the attack trigger or for patrol through an action built from
		// bornTime. Patrol leaves only for fly, fly only for dead, and dead has no exits.
		bornState.AddAction(new FSMAction(triggerAttack, flyState));
		bornState.AddAction(new FSMAction(bornTime, patrolState));

		patrolState.AddAction(new FSMAction(triggerAttack, flyState));

		flyState.AddAction(new FSMAction(triggerDead, deadState));

		fsmInst.AddState(bornState);
		fsmInst.AddState(patrolState);
		fsmInst.AddState(flyState);
		fsmInst.AddState(deadState);
		return fsmInst;
	}

	void OnEnable()
	{
		target = null;
        csbuTarget = null;
	}

	void Update()
	{
		if (stateMachine != null)
		{
			stateMachine.OnUpdate(Time.deltaTime);
		}

		if (reset)
		{
			reset = false;
			stateMachine.Start();
		}
	}

	public void OnBorn(Transform _root, Transform _center, Vector3 _bornOffset)
	{
		root = _root;
		center = _center;
		transform.position = center.position + _bornOffset;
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
    /// Does not clear target, and CreateBezierImpl prefers target, so the unit is aimed at only
    /// while target is null, as after OnEnable.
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
		// With neither target set, no path is built; on a first attack path stays null and the
		// flight ends on the next update.
		if(target == null)
        {
            if(csbuTarget == null)
            {
                WELLANOLog.LogInfo("target and csbutarget null");
                return;
            }

            // The unit's 2D position maps x to x and y to z, and is mirrored for team 2 when
            // mirroring is on. The height is the terrain height plus the unit's fly height and
            // half its height.
            CSPoint2D p2D = csbuTarget.GetCurPos();
            if (BattleLogicUtil.mirrorEnable && (int)BattleLogicUtil.myTeamIdx == 2)
            {
                p2D = BattleLogicUtil.MirrorZ(p2D);
            }
            p3 = new Vector3((float)p2D.x, 0f, (float)p2D.y);
            p3.y = LuaUtil.TerrainSampleHeight(p3);
            CSCUnitCDesc unitDesc = CSCGameDB.GetInstance().GetUnitCDesc(csbuTarget.resID);
            if(unitDesc != null)
            {
                p3.y += unitDesc.fly_height;
                p3.y += unitDesc.height * 0.5f;
            }
        }
        else
        {
		    p3 = target.transform.position;
		    // Each axis gets its own random angle in 0..π/2, so x and z each shift forward by
		    // 0..hitOffset, never backwards.
		    if (hitOffset > 0)
		    {
			    float angleX = Random.Range(0f, Mathf.PI * 0.5f);
			    p3.x += hitOffset * Mathf.Sin(angleX);
			    angleX = Random.Range(0f, Mathf.PI * 0.5f);
			    p3.z += hitOffset * Mathf.Cos(angleX);
		    }
        }

		float lineLength = Vector3.Distance(p0, p3);
		moveDir.Normalize();
		// p1 lies ahead along the current heading at attackFlyP1Rate of the distance, e.g. 3 units
		// for a 10-unit distance at 0.3. p2 is the target moved by attackFlyP2 times that distance
		// in this object's local axes.
		Vector3 p1 = moveDir * lineLength * attackFlyP1Rate + transform.position;
		Vector3 local_p2 = transform.InverseTransformPoint(p3) + attackFlyP2 * lineLength;
		Vector3 p2 = transform.TransformPoint(local_p2);

		path = new Bezier(transform.position, p1, p2, p3, attackFlySpeedCurve);
	}

    /// <summary>
    /// Running average weighting the old value count − 1 times: with count 3, old (0,0,3) and new
    /// (0,0,6) give (0,0,4). A near-zero old value is replaced outright.
    /// </summary>
    Vector3 CalcAverageValue(Vector3 avgValue, Vector3 value, int count)
    {
        if (avgValue.magnitude < 1e-6)
        {
            return value;
        }
        return (avgValue * (count-1) + value) / count;
    }
}
