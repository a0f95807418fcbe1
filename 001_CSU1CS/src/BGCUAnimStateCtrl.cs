/*
 * Maps a unit's action states to legacy animation clips and keeps each state's set flag and
 * remaining time. TriggerState clears the states listed in sRemoveMap for the triggered ID, then
 * sets those listed in sSetMap. SetState and RemoveState turn these changes into PlayAnim and
 * StopAnim calls on the priority controller, which decides what actually plays. OnUpdate counts
 * down non-looping states, removes them when they run out, and refreshes the run clip speed from
 * the unit's move speed.
 */
using System;
using UnityEngine;

public class BGCUAnimStateCtrl : BGCUCompElement {
    private BGCUAnimPriorCtrl mAnimPriorCtrl;
    private BGCUDataController mDataCtrl;
    #region SetupMap

    /// <summary>
    /// For each state ID, lists the states to set when it is triggered; sRemoveMap below lists the
    /// states to clear first. Example: TriggerState(4, t) removes 2 and 3, then sets 5 and 4.
    /// </summary>
    private static int[][] sSetMap = new int[][]{
        new int[]{},     //  0
        new int[]{2},    //  1
        new int[]{3},    //  2
        new int[]{},     //  3
        new int[]{5, 4}, //  4
        new int[]{6},    //  5
        new int[]{},     //  6
        new int[]{7},    //  7
        new int[]{},     //  8
        new int[]{10},   //  9
        new int[]{},     // 10
        new int[]{2},    // 11
        new int[]{},     // 12
        new int[]{},     // 13
        new int[]{},     // 14
        new int[]{},     // 15
    };

    private static int[][] sRemoveMap = new int[][]{
        new int[]{},      //  0
        new int[]{4, 10}, //  1
        new int[]{6, 10}, //  2
        new int[]{3},     //  3
        new int[]{2, 3},  //  4
        new int[]{},      //  5
        new int[]{6},     //  6
        new int[]{},      //  7
        new int[]{},      //  8
        new int[]{},      //  9
        new int[]{6},     // 10
        new int[]{6, 3},  // 11
        new int[]{},      // 12
        new int[]{},      // 13
        new int[]{},      // 14
        new int[]{},      // 15
    };

    #endregion

    /// <summary>
    /// Multiplier applied to every animation speed sent to the priority controller. Changing it
    /// affects only later PlayAnim and UpdateAnim calls.
    /// </summary>
    public static float sGlobalGenericSpeed = 1.0f;

    public BGCUAnimStateCtrl(BGCUCompCache compCache)
        : base(compCache) {
        mAnimPriorCtrl = compCache.CAnimPriorCtrl;
        mDataCtrl = compCache.CDataController;
        this.Init();
    }
    #region 状态绑定本体

    class AnimBind {
        public int stateID;
        public bool loop;
        public int priority;
        public float animLen = -1;
        public string animName = string.Empty;
        public float animSpeed = 1.0f;
        public bool hasAnim = true;

        public void Reset() {
            this.stateID = 0;
            this.loop = false;
            this.priority = 0;
            this.animLen = -1;
            this.animName = string.Empty;
            this.animSpeed = 1.0f;
            this.hasAnim = true;
        }
    }
    /// <summary>
    /// Indexed by state ID. Slot 0 is never filled, so the valid IDs are 1 to 14.
    /// </summary>
    AnimBind[] mAnimBinds = new AnimBind[15];

    class StateData {
        public int stateID; //状态ID，保存此时状态的ID
        public bool isSet;  //该状态是否已设置
        public float totalTime;  //当前时刻距离该状态结束时所需的总时间
        public float leftTime;  //当前时刻距离该状态结束时所需的剩余时间

        public void Reset() {
            this.stateID = 0;
            this.isSet = false;
            this.totalTime = 0f;
            this.leftTime = 0f;
        }
    }
    StateData[] mStateDatas = new StateData[15];

    private string mAnimPrefix = string.Empty;

    public void InitAnim(string animPrefix) {
        // Resetting this to -1 makes the next RefreshMoveSpeed push the speed, even if it equals
        // the value from before re-enable.
        mLastMoveSpd = -1;

        // 未选中状态
        for (int i = 1; i < 15; i++) {
            if (mAnimBinds[i] == null) {
                mAnimBinds[i] = new AnimBind();
                mStateDatas[i] = new StateData();
            } else {
                mAnimBinds[i].Reset();
                mStateDatas[i].Reset();
            }
            mAnimBinds[i].stateID = i;
            mStateDatas[i].stateID = i;
        }

        mAnimPrefix = animPrefix;
        // When several states are set, priorities decide what the controller plays. For example,
        // attack at 0 overrides run at -2, run overrides stand at -4, and the die01 and death01
        // clips at 8 and 7 override all of them.
        BindStateAnim((int)ActionState.RUN, "run01", -2);
        BindStateAnim((int)ActionState.SPUDED, "die01", 8);
        BindStateAnim((int)ActionState.DIED, "death01", 7);
        BindStateAnim((int)ActionState.STAND, "stand01", -4);
        BindStateAnim((int)ActionState.ATTACK, "attack01", 0);
        BindStateAnim((int)ActionState.MORPH, "change01", 0);
        BindStateAnim((int)ActionState.BIRTH, "call01", 0);
    }
    #endregion

    public void BindStateAnim(int stateID, string animName, int priority) {
        string finalAnimName = mAnimPrefix + animName;
        float animLen = mDataCtrl.AnimationGetLength(finalAnimName);
        bool hasAnim = mDataCtrl.AnimationHasAnim(finalAnimName);
        // A state whose prefixed clip is missing keeps its previous binding untouched.
        if (!hasAnim) {
            return;
        }

        AnimBind bind = mAnimBinds[stateID];
        bool changed = false;
        if (bind.animName != finalAnimName) {
            changed = true;
        }
        // If the clip name changed while the state was set, the old clip is stopped and the state
        // is set again below so the new clip starts. Otherwise no replay is needed.
        if (changed && HasAnimState(stateID)) {
            RemoveState(stateID);
        } else {
            changed = false;
        }

        bind.animName = finalAnimName;
        bind.priority = priority;
        bind.animLen = animLen;
        bind.hasAnim = hasAnim;
        if (!hasAnim) {
            bind.animLen = 0.01f;
        }
        // Looping clips get length -1, so OnUpdate never counts their state down. Such a state
        // stays set until something removes it.
        if (mDataCtrl.AnimationIsLoop(finalAnimName)) {
            bind.animLen = -1;
        }

        if (changed) {
            SetState(stateID, -1);
        }
    }


    public override void OnDestroy() {
        // With compCache null, OnEnable skips Init, and RefreshMoveSpeed and OnSimpleState return
        // early.
        compCache = null;   //need cross life cycle.
    }

    public override void OnEnable() {
        if (compCache != null) {
            this.Init();
        }
    }

    private void Init() {

        if (compCache.CAnimation != null) {
            compCache.CAnimation.enabled = true;
        }

        string animPrefix = string.Empty;
        CSCUnitCDesc unitCDesc = mDataCtrl.unitCDesc;
        if (unitCDesc != null) {
            animPrefix = unitCDesc.res_prefix;
        }
        this.InitAnim(animPrefix);
        LuaObjectUtil.AnimationResume(this.gameObject.GetInstanceID());
        RefreshMoveSpeed();
    }

    public override void OnUpdate() {
        RefreshMoveSpeed();
        float deltaTime = Time.deltaTime;
        int count = mStateDatas.GetLength(0);
        for (int i = 1; i < 15; ++i) {
            StateData data = mStateDatas[i];
            // Only positive remaining times are counted, so a looping state at -1 is skipped.
            // Example: a 0.8 s attack clip is removed on the frame its time reaches zero.
            if (data.leftTime > 0) {
                data.leftTime -= deltaTime;
                if (data.leftTime <= 0) {
                    RemoveState(data.stateID);
                }
            }
        }
    }

    #region 外部接口
    private bool HasAnimState(int state) {
        return mStateDatas[state].isSet;
    }

    /// <summary>
    /// 触发状态ID的动作，包含取消矛盾状态和触发伴生状态
    /// </summary>
    /// <param name="stateID"></param>
    /// <returns></returns>
    public void TriggerState(int stateID, float time) {
        //取消矛盾的状态
        int count = sRemoveMap[stateID].GetLength(0);
        for (int i = 0; i < count; ++i) {
            RemoveState(sRemoveMap[stateID][i]);
        }

        //设置依赖此状态的状态
        count = sSetMap[stateID].GetLength(0);
        for (int i = 0; i < count; ++i) {
            SetState(sSetMap[stateID][i], time);
        }
    }

    /// <summary>
    /// 这个函数要过时了！
    /// </summary>
    /// <param name="stateID"></param>
    /// <param name="op"></param>
    public void OnSimpleState(int stateID, int op) {
        if (stateID == (int)ActionState.STAND) {
            if (compCache == null) {
                return;
            }
            if (op == (int)SimpleAnimOp.ENTER) {
                if (compCache.CAnimation != null) {
                    compCache.CAnimation.enabled = false;
                }
            } else if (op == (int)SimpleAnimOp.EXIT) {
                if (compCache.CAnimation != null) {
                    compCache.CAnimation.enabled = true;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// 设置状态ID对应状态为开始循环动画状态
    /// </summary>
    /// <param name="state"></param>
    private void SetState(int state, float time) {
        StateData data = mStateDatas[state];
        AnimBind bind = mAnimBinds[state];
        
        if (!bind.hasAnim) {
            return;
        }
        // Play is issued only on the transition from unset to set. StopAnim first drops any stale
        // entry, because PlayAnim on an already listed name only updates its speed. Setting an
        // already set state just restarts its countdown.
        if (!data.isSet && bind.animName.Length > 0) {
            mAnimPriorCtrl.StopAnim(bind.animName);
            mAnimPriorCtrl.PlayAnim(bind.animName, bind.priority, bind.animSpeed * sGlobalGenericSpeed);
            if (state == (int)ActionState.RUN) {
                RandomOffsetPlayMove();
            }
        }
        data.leftTime = bind.animLen;
        data.totalTime = data.leftTime;
        data.isSet = true;
    }

    /// <summary>
    /// 移除状态ID对应状态的循环动画状态
    /// </summary>
    /// <param name="state"></param>
    private void RemoveState(int state) {
        StateData data = mStateDatas[state];
        // StopAnim is skipped for an unset state, but the flag is cleared either way.
        if (data.isSet) {
            mAnimPriorCtrl.StopAnim(mAnimBinds[state].animName);
        }
        data.isSet = false;
    }

    private void OnMoveAnimUpdate(float speed) {
        AnimBind bind = mAnimBinds[(int)ActionState.RUN];
        if (!bind.hasAnim) {
            return;
        }
        bind.animSpeed = speed;
        // This only affects the run clip if it is currently listed in the priority controller.
        mAnimPriorCtrl.UpdateAnim(bind.animName, bind.animSpeed * sGlobalGenericSpeed);
    }

    int mLastMoveSpd = -1;
    void RefreshMoveSpeed() {
        if (compCache == null) {
            return;
        }
        int speed = BattleLogicUtil.GetUnitInt(mDataCtrl.netID, UnitProperty.MoveSpeed);
        // A zero speed, or the same value as last time, does nothing. The clip speed is rewritten
        // only when the unit's move speed changes.
        if (speed == 0 || mLastMoveSpd == speed) {
            return;
        }
        mLastMoveSpd = speed;
        CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(mDataCtrl.resID);
        if (attrDesc.mspd > 0) {
            // speed / mspd is a float division. Example: 250/100 gives 2.5.
            float moveSpeed = (float)(speed / attrDesc.mspd);
            //这里要除以Scale，legacy动画内部scale==1 
            float scaleZ = compCache.CTransform.localScale.z;
            moveSpeed /= scaleZ;
            OnMoveAnimUpdate(moveSpeed);
        }
    }

    void RandomOffsetPlayMove() {
        if (compCache == null || compCache.CAnimation == null) {
            return;
        }
        AnimBind moveAnim = mAnimBinds[(int)ActionState.RUN];
        Animation anim = compCache.CAnimation;
        AnimationState moveAnimState = anim[moveAnim.animName];
        if (moveAnimState == null) {
            return;
        }
        // Picks a random start time within the run clip and applies it with Sample while the state
        // is disabled, then re-enables it. The run cycle therefore does not begin at time zero.
        float offset = UnityEngine.Random.Range(0, moveAnimState.length);
        moveAnimState.enabled = false;
        moveAnimState.time = offset;
        anim.Sample();
        moveAnimState.enabled = true;
    }
}
