/*
 * Turns a unit's per-frame motion into the speed and direction values on its data controller, and
 * handles turning toward targets. OnLateUpdate records how far the transform moved since the
 * previous late update, in the unit's local axes, along with its rotation. OnThreadUpdate then
 * passes that sample to OnUnitMove. OnMinTurn and OnLookAt aim at a target using curRotation, a
 * yaw kept separate from the transform that OnBorn seeds. SmoothFramePos averages movement over a
 * small ring buffer of earlier samples.
 */
using UnityEngine;
using LuaInterface;

public class BGCUMovementController : BGCUCompElement
{
    /// <summary>
    /// One ring-buffer entry: the distance covered over frameTime seconds, the Time.time it was
    /// taken, and whether it counts toward the average.
    /// </summary>
    private class FrameMovementInfo
    {
        public Vector3 frameDistance = Vector3.zero;
        public float timeStamp = 0.0f;
        public float frameTime = 0.0f;
        public bool used = false;
    }

    private BGCUMovement movement;

    // for movement smooth
    private FrameMovementInfo[] historyMovement;
    /// <summary>
    /// Next slot of historyMovement to write; the averaging path of SmoothFramePos wraps it back to
    /// 0 once it reaches the length.
    /// </summary>
    private int historyIndex;

    private float turnAngle = 0.0f;
    /// <summary>
    /// Read once, in the constructor, to size historyMovement; changing it later does not resize
    /// the buffer.
    /// </summary>
    public int smoothFrame = 3;
    /// <summary>
    /// OnUnitMove uses 1 and 3 for a turn-based direction and 2 and 5 for local sideways and
    /// forward components; OnMinTurn and OnLookAt act only for 1.
    /// </summary>
    public int rotationType = 1;
    private Quaternion destRotation = Quaternion.identity;
    private Quaternion curRotation = Quaternion.identity;
    public float turnSpeed = 40.0f;
    /// <summary>
    /// Turn in degrees that maps to a direction of ±1; with 45, a 20 degree turn gives 20 / 45 ≈
    /// 0.44.
    /// </summary>
    public float animationTurnAngle = 45.0f;

    Vector3 lastPos = Vector3.zero;
    Vector3 frameMovement = Vector3.zero;
    // The unit's rotation when frameMovement was measured; the thread update reads this, not the
    // transform.
    Quaternion frameRotation = Quaternion.identity;
    // Use this for initialization

    public BGCUMovementController(BGCUCompCache compCache) : base(compCache)
    {
        // Entries start null and SmoothFramePos fills them as it runs.
        historyMovement = new FrameMovementInfo[smoothFrame];
    }

    BGCUDataController DataCtrl
    {
        get { return compCache.CDataController; }
    }

    BGCUMovement Movement
    {
        get { return compCache.CMovment; }
    }

    public override void OnEnable()
    {
        // With lastPos at zero, the first sample after enabling is measured from the world origin.
        lastPos = Vector3.zero;
        frameMovement = Vector3.zero;
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    // Update is called once per frame
    public override void OnUpdate()
    {
        if (compCache == null)
        {
            return;
        }
    }

    public void OnThreadUpdate(float deltaTime)
    {
        if (compCache == null || compCache.CDataController == null)
        {
            return;
        }
        // Uses the sample stored by the most recent OnLateUpdate; nothing is measured here.
        OnUnitMove(frameMovement);
    }

    public void OnLateUpdate()
    {
        if (Enable && !ReferenceEquals(compCache, null))
        {
            var trans = compCache.CTransform;
            Vector3 curPos = trans.position;
            // The world displacement is expressed in the unit's local axes, so z is forward and x
            // is sideways, which rotation types 2 and 5 rely on.
            frameMovement = trans.InverseTransformDirection(curPos - lastPos);
            frameRotation = trans.rotation;
            lastPos = curPos;
        }
    }

    FrameMovementInfo GetLastFrameInfo()
    {
        // Steps back one slot, wrapping from index 0 to the last element, to reach the most recent
        // entry.
        int lastIndex = this.historyIndex - 1;
        if(lastIndex < 0){
            lastIndex = this.historyMovement.Length - 1;        
        }
        return this.historyMovement[lastIndex];
    }

    /// <summary>
    /// Returns an average velocity: the current movement times the time since the last sample, plus
    /// every used stored distance, divided by the summed times.
    /// </summary>
    Vector3 SmoothFramePos(Vector3 frameMovement)
    {
        if(this.historyMovement.Length <= 1)
        {
            return frameMovement;
        }

        FrameMovementInfo lastInfo = GetLastFrameInfo();
        // With no used previous entry, the raw movement is returned. The new entry counts only if
        // the previous one had a timestamp, so averaging starts once a used entry exists.
        if (null == lastInfo || !lastInfo.used)
        {
            FrameMovementInfo curInfo = new FrameMovementInfo();
            this.historyMovement[ this.historyIndex++ ] = curInfo;
            curInfo.timeStamp = Time.time;
            if (lastInfo != null && lastInfo.timeStamp > 0.00001f)
            {
                curInfo.frameTime = Time.time - lastInfo.timeStamp;
                curInfo.frameDistance = frameMovement * curInfo.frameTime;
                curInfo.used = true;
            }
            return frameMovement;
        }
        float curTime = Time.time;
        float frameTime = curTime - lastInfo.timeStamp;
        Vector3 lastDistance = frameMovement * frameTime;

        Vector3 movementDist = new Vector3();
        movementDist += lastDistance;
        float movementTime = frameTime;
        for (int i = 0; i < this.historyMovement.Length; ++i)
        {
            FrameMovementInfo info = this.historyMovement[i];
            if (info == null || !info.used)
            {
                continue;
            }
            movementDist += info.frameDistance;
            movementTime += info.frameTime;
        }
        // Wrapping before the write keeps the index inside the array.
        if (this.historyIndex >= this.historyMovement.Length)
        {
            this.historyIndex = 0;
        }
        FrameMovementInfo movInfo = new FrameMovementInfo();
        this.historyMovement[ this.historyIndex++ ] = movInfo;
        movInfo.timeStamp = curTime;
        movInfo.frameDistance = lastDistance;
        movInfo.used = true;
        return movementDist / movementTime;
    }

    internal void OnMinTurn(Vector3 targetPos,float maxSightAngle)
    {
        // A zero vector means no target, so nothing changes, including DataCtrl.TargetPos.
        if(targetPos == new Vector3())
        {
            return;
        }

        DataCtrl.TargetPos = targetPos;
        if (rotationType == 1)
        {
            Vector3 dir = targetPos - transform.position;
            Quaternion rotation = Quaternion.LookRotation(dir.normalized);
            // The next two lines fold the yaw difference into -180..180; a target yaw of 10 with a
            // current yaw of 350 gives -340, folded to +20.
            this.turnAngle = rotation.eulerAngles.y - curRotation.eulerAngles.y;
            this.turnAngle = (turnAngle < -180.0f)?turnAngle = turnAngle + 360.0f: turnAngle;
            this.turnAngle = (turnAngle > 180.0f) ? turnAngle = turnAngle - 360.0f : turnAngle;

            // Only the part of the angle beyond maxSightAngle is turned, with its sign kept. A 60
            // degree offset with a 45 degree limit rotates curRotation by 15 degrees.
            float a = Mathf.Abs(turnAngle) - Mathf.Abs(maxSightAngle);

            if (a > 0)
            {
                a = a * Mathf.Sign(turnAngle);
                destRotation = Quaternion.AngleAxis(a, Vector3.up);
                destRotation = destRotation * curRotation;
                // Unlike OnLookAt and OnUnitMove, this commits the new yaw to curRotation and
                // sends it to Movement.
                curRotation = destRotation;
            }
            else {
                destRotation = curRotation;
            }

            if (Movement != null)
                Movement.SetRotation(curRotation);
        }

    }

    internal void OnLookAt(Vector3 targetPos)
    {
        if (targetPos == new Vector3())
        {
            return;
        }

        DataCtrl.TargetPos = targetPos;
        if (rotationType == 1)
        {
            Vector3 dir = targetPos - transform.position;
            Quaternion rotation = Quaternion.LookRotation(dir.normalized);
            this.turnAngle = rotation.eulerAngles.y - curRotation.eulerAngles.y;
            // destRotation is built from the unfolded angle, which AngleAxis treats the same as
            // the folded one; only the folded value feeds direction.
            destRotation = Quaternion.AngleAxis(turnAngle, Vector3.up);
            destRotation = destRotation * curRotation;
            this.turnAngle = (turnAngle < -180.0f) ? turnAngle = turnAngle + 360.0f : turnAngle;
            this.turnAngle = (turnAngle > 180.0f) ? turnAngle = turnAngle - 360.0f : turnAngle;
            // Only the animation direction changes here; curRotation stays unchanged.
            DataCtrl.direction = Mathf.Clamp(turnAngle / animationTurnAngle, -1, 1);
        }

    }

    internal void OnBorn()
    {
        // Turn angles are measured against curRotation, which would otherwise start as identity.
        curRotation = transform.rotation;
        this.destRotation = transform.rotation;
    }

    internal void OnUnitMove(Vector3 frameMovement)
    {
        BGCUDataController dataCtrl = DataCtrl;
        if (null == dataCtrl)
        {
            return;
        }

        // Units outside the camera keep their previous speed and direction.
        if (!dataCtrl.isInCamera)
        {
            return;
        }

        // Movement below 0.001, or BattleLogicUtil.CurIsGGGBattle() returning true, sets speed to
        // 0 and leaves direction as it was.
        if ( frameMovement.magnitude < 0.001 || BattleLogicUtil.CurIsGGGBattle())
        {
            DataCtrl.speed = 0;
            return;
        }

        //那么用原来的frameMovement
        Vector3 translation = frameMovement.normalized;

        if (rotationType == 1 || rotationType == 3)
        {
            if (translation.magnitude > 0.00001)
            {
                // frameRotation turns the local direction back into world space so its yaw can be
                // compared with curRotation.
                Quaternion rotation = Quaternion.LookRotation(frameRotation * translation);
                turnAngle = rotation.eulerAngles.y - curRotation.eulerAngles.y;
                destRotation = Quaternion.AngleAxis(turnAngle, Vector3.up);
                destRotation = destRotation * curRotation;

                this.turnAngle = (turnAngle < -180.0f) ? turnAngle = turnAngle + 360.0f : turnAngle;
                this.turnAngle = (turnAngle > 180.0f) ? turnAngle = turnAngle - 360.0f : turnAngle;
                DataCtrl.direction = Mathf.Clamp(turnAngle / animationTurnAngle, -1, 1);
            }
            // The vector is normalized, so speed is 1 whenever this branch runs.
            DataCtrl.speed = translation.magnitude;
        }
        else if (rotationType == 2 || rotationType == 5)
        {
            Vector2 moveScale = Vector2.zero;
            moveScale.x = translation.x;
            moveScale.y = translation.z;

            // The local forward component becomes speed and the sideways component becomes
            // direction, with no turning.
            DataCtrl.speed = moveScale.y;
            DataCtrl.direction = moveScale.x;
        }
    }
}
