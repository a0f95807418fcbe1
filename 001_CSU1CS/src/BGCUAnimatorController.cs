/*
 * Drives one unit's animation through an AnimatorAgentAbs chosen at construction: a Unity Animator
 * if the component cache has one, otherwise the GPU skinning animator. Lua calls look up static
 * tables that map an event to the states it starts and stops. Each state start creates and caches
 * a handler for that state, and its callbacks fire on start, on throttled updates and on stop.
 * OnUpdate runs a low-cost pass every 0.1 s, or every 0.5 s when GSEG.FPS is below 10, which
 * rerolls Rand, ticks the running handlers and recomputes speed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class BGCUAnimatorController : BGCUCompElement
{
    /// <summary>
    /// This is null when the cache held neither kind of animator, and most methods then return
    /// early.
    /// </summary>
    private AnimatorAgentAbs animatorAgent;
    private BGCUDataController dataCtrl;
    [NoToLuaAttribute]
    public Dictionary<int, AnimatorEventHandler> animHandlers = new Dictionary<int, AnimatorEventHandler>();
    [NoToLuaAttribute]
    public List<AnimatorEventHandler> runningAnimHandlers = new List<AnimatorEventHandler>();
    [NoToLuaAttribute]
    public static BGAnimatorStateInfo[] movementStates = new BGAnimatorStateInfo[]{new BGAnimatorStateInfo("Movement", "move")};

    /// <summary>
    /// Set through OnAnimatorRefreshPlaySpeed; RefreshMoveSpeed passes in the move-speed ratio
    /// already divided by the unit's z scale.
    /// </summary>
    private float moveSpeedScale = 1.0f;

    /// <summary>
    /// OnAnimatorResume copies this shared speed into genericSpeed, so a change reaches a unit only
    /// at its next resume.
    /// </summary>
    public static float sGlobalGenericSpeed = 1.0f;
    /// <summary>
    /// This per-unit factor is 0 while paused and sGlobalGenericSpeed otherwise, and it multiplies
    /// every speed computed in UpdateAnimSpeed.
    /// </summary>
    private float genericSpeed = 1.0f;

    /// <summary>
    /// Counts time toward the next Rand reroll and is reset whenever a state starts.
    /// </summary>
    private float currTime = 0;

    /// <summary>
    /// Counts down to the next low-cost pass in OnUpdate, and a value of 0 makes the pass run on
    /// the next update.
    /// </summary>
    private float lowCostUpdaetTimer = 0;

    /// <summary>
    /// Holds per-unit animation name overrides, indexed by state ID, which OnLuaBindAnim writes and
    /// OnLuaTriggerState reads.
    /// </summary>
    private string[] sBindAnimMap = new string[15];

    [NoToLuaAttribute]
    public class BGAnimatorStateInfo
    {
        public string name = string.Empty;
        public int shortNameHash = 0;
        public string tag = string.Empty;
        public int tagHash = 0;
        
        public BGAnimatorStateInfo(string _name, string _tag)
        {
            this.name = _name;
            this.shortNameHash = Animator.StringToHash(_name);

            this.tag = _tag;
            this.tagHash = Animator.StringToHash(_tag);
        }
    }

    public BGCUAnimatorController(BGCUCompCache compCache)
        : base(compCache)
    {
        Init();
    }

    private bool agentActive;

    /// <summary>
    /// The data controller is fetched from the component cache on first use and kept after that.
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            if(this.dataCtrl == null)
            {
                this.dataCtrl = this.compCache.CDataController;
            }
            return this.dataCtrl;
        }
    }

    private void Init()
    {
        // With neither backend present, the agent stays null and agentActive stays false.
        if(compCache.CAnimator == null && compCache.CGSAnimator == null)
        {
            WELLANOLogBase.LogErr("BGCUAnimatorController animator && GPUSknin is null");
            return;
        }

        if(compCache.CAnimator != null)
        {
            // An uninitialized Animator is rebound before it is wrapped, so the agent starts from
            // a bound Animator.
            if(!compCache.CAnimator.isInitialized)
            {
                compCache.CAnimator.Rebind();
            }
            // The Unity Animator takes priority when both kinds are present.
            animatorAgent = new AnimatorAgent(compCache.CAnimator);
        }
        else if(compCache.CGSAnimator != null)
        {
            animatorAgent = new GSAnimatorAgent(compCache.CGSAnimator);
        }

        agentActive = true;
    }

    public void OnBorn()
    {
        if(animatorAgent != null)
        {
            animatorAgent.Rebind();
        }

        // Setting the countdown to zero makes the next OnUpdate run the low-cost pass at once, so
        // speed and Rand are refreshed right after birth.
        lowCostUpdaetTimer = 0.0f;
    }

    public void OnDead()
    {
    }

    public void OnReset()
    {
        ClearAllTrigger();
        // The rebirth state is started with the normal type, so its handler fires its trigger
        // callback but is not added to the running list.
        OnAnimatorStateStart((int)StateMachineEvent.Act_Rebirth, AnimDefines.ANIM_STATE_TYPE_NORMAL, null);
    }

    public override void OnDestroy()
    {
        animHandlers.Clear();
        // Clearing compCache makes any later OnEnable call return early.
        compCache = null;
        animatorAgent = null;
    }

    public override void OnEnable()
    {
        if(compCache == null)
        {
            return;
        }

	    // The order matters: stale triggers are cleared, and the move ratio and pause factor are
	    // restored before the rebirth state fires, so the next speed update uses current values.
	    ClearAllTrigger();
        RefreshMoveSpeed();
        OnAnimatorResume();
        OnAnimatorStateStart((int)StateMachineEvent.Act_Rebirth, AnimDefines.ANIM_STATE_TYPE_NORMAL, null);
    }

    public override void OnDisable()
    {
        if(this.runningAnimHandlers != null)
        {
            // Running handlers are dropped without their finish callbacks, while the handlers
            // cached in animHandlers are kept for reuse.
            this.runningAnimHandlers.Clear();
        }
    }

    public override void OnUpdate()
    {
        if(animatorAgent != null)
        {
            this.animatorAgent.UpdateAnimatorState();
        }

        lowCostUpdaetTimer -= Time.deltaTime;
        if(lowCostUpdaetTimer <= 0.0f)
        {
            // The interval is chosen again on each pass, so it changes as the frame rate crosses
            // 10.
            lowCostUpdaetTimer = GSEG.FPS < 10.0f ? 0.5f : 0.1f;

            // The Rand reroll runs only when the agent reports a nonzero hash for that name.
            if (animatorAgent != null && animatorAgent.GetHash("Rand") != 0)
            {
                // Each pass adds the frame time plus the new interval. With a deltaTime of 0.016
                // and an interval of 0.1 that is 0.116, so a state 1.0 s long rerolls Rand on the
                // ninth pass (1.044 > 1.0).
                currTime += Time.deltaTime + lowCostUpdaetTimer;
                if (currTime > animatorAgent.GetCurrentStateLength())
                {
                    float value = UnityEngine.Random.Range(0.0f, 1.0f);
                    animatorAgent.SetFloat("Rand", value);
                    currTime = 0.0f;
                }
            }

            for(int i = 0; i < runningAnimHandlers.Count; ++i)
            {
                if(runningAnimHandlers[i].OnUpdateEventDel != null)
                {
                    // Handlers receive this frame's deltaTime, not the time since the previous
                    // pass.
                    runningAnimHandlers[i].OnUpdateEventDel(Time.deltaTime);
                }
            }

            // The z scale is cached here for RefreshMoveSpeed, which divides the speed ratio by
            // it.
            cachedScale = compCache.CTransform.localScale.z;
            this.UpdateAnimSpeed();
        }
    }

    /// <summary>
    /// Only the move-speed ratio is refreshed here, and the agent's state update runs in OnUpdate.
    /// </summary>
    public void OnThreadUpdate(float deltaTime)
    {
        RefreshMoveSpeed();
    }

    private void ClearAllTrigger()
    {
        if(animatorAgent != null)
        {
            animatorAgent.ClearAllTrigger();
        }
    }

    private void ClearTriggerByKeyword(string keyword)
    {
        if(animatorAgent != null)
        {
            animatorAgent.ClearTriggerByKeyword(keyword);
        }
    }


    #region state event handling.
    /// <summary>
    /// Finds or creates the handler for stateID, sets it to bindAnimName, and fires its trigger
    /// callback. For the in-attack type it also adds the handler to the running list, once only.
    /// currTime is reset even when no handler exists for the state.
    /// </summary>
    [NoToLuaAttribute]
    public void OnAnimatorStateStart(int stateID, int eventType, string bindAnimName)
    {
        if(animatorAgent == null)
        {
            return;
        }
        AnimatorEventHandler handler = null;
        if(!animHandlers.TryGetValue(stateID, out handler))
        {
            switch(stateID)
            {
                case (int)StateMachineEvent.Act_Stand:
                    handler = new BGCUAnimatorEventHandler_Stand(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Run:
                    // In a GGG battle no run handler is made, and because nothing is cached, each
                    // later run start checks again.
                    if(!BattleLogicUtil.CurIsGGGBattle())
                    {
                        handler = new BGCUAnimatorEventHandler_Running(bindAnimName, this.animatorAgent, this.DataCtrl);
                    }
                    break;

                case (int)StateMachineEvent.Act_Attack:
                    handler = new BGCUAnimatorEventHandler_Attack(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Death:
                    handler = new BGCUAnimatorEventHandler_Death(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Morph:
                    handler = new BGCUAnimatorEventHandler_Morph(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Rebirth:
                    handler = new BGCUAnimatorEventHandler_Reborn(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Dir_Attack:
                    handler = new BGCUAnimatorEventHandler_DirAttack(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;

                case (int)StateMachineEvent.Act_Show:
                    handler = new BGCUAnimatorEventHandler_BornShow(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;
                case (int)StateMachineEvent.Act_Win:
                    handler = new BGCUAnimatorEventHandler_Win(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;
                case (int)StateMachineEvent.Act_JumpUp:
                    handler = new BGCUAnimatorEventHandler_JumpUp(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;
                case (int) StateMachineEvent.Act_JumpDown:
                    handler = new BGCUAnimatorEventHandler_JumpDown(bindAnimName, this.animatorAgent, this.DataCtrl);
                    break;
            }

            if(handler != null)
            {
                this.animHandlers.Add(stateID, handler);
            }
        }

        if(handler != null)
        {
            // A cached handler is rebound whenever a start brings a different animation name, and
            // that includes null.
            if(handler.bindAnimName != bindAnimName)
            {
                handler.SetBindAnimName(bindAnimName);
            }

            if(handler.OnTriggerEventDel != null)
            {
                handler.OnTriggerEventDel();
            }

            if (eventType == AnimDefines.ANIM_STATE_TYPE_IN_ATTACK)
            {
                bool bFind = false;
                // The search compares references, so each handler appears in the running list at
                // most once, even when its state restarts.
                for(int i = 0; i < this.runningAnimHandlers.Count; ++i)
                {
                    if(handler == this.runningAnimHandlers[i])
                    {
                        bFind = true;
                        break;
                    }
                }

                if(!bFind)
                {
                    this.runningAnimHandlers.Add(handler);
                }
            }
        }
        currTime = 0.0f;
    }


    /// <summary>
    /// Only stops of the in-attack type have any effect: the handler's finish callback runs and the
    /// handler leaves the running list. Stops for states that were never started or are already
    /// stopped are ignored.
    /// </summary>
    [NoToLuaAttribute]
    public void OnAnimatorStateStop(int animEvent, int eventType)
    {
        AnimatorEventHandler handler;
        if (this.animHandlers.TryGetValue(animEvent, out handler))
        {
            if (eventType == AnimDefines.ANIM_STATE_TYPE_IN_ATTACK)
            {
                int cnt = this.runningAnimHandlers.Count;
                for (int i = 0; i < cnt; ++i)
                {
                    if (handler == this.runningAnimHandlers[i])
                    {
                        if(handler.OnFinishEventDel != null)
                        {
                            handler.OnFinishEventDel();
                        }
                        this.runningAnimHandlers.Remove(handler);
                        // Breaking right after Remove stops the loop from reading past the end of
                        // the now shorter list.
                        break;
                    }
                }
            }
        }
    }
    #endregion

    public void OnAnimatorRefreshPlaySpeed(float scale)
    {
        // Only NaN is rejected, and in that case the previous scale stays in use.
        if(float.IsNaN(scale))
        {
            return;
        }
        moveSpeedScale = scale;
    }

    [NoToLuaAttribute]
    public void OnAnimatorPause()
    {
        // The pause takes effect the next time UpdateAnimSpeed runs, not at once.
        genericSpeed = 0.0f;
    }

    [NoToLuaAttribute]
    public void OnAnimatorResume()
    {
        genericSpeed = sGlobalGenericSpeed;
    }

    [NoToLuaAttribute]
    public void OnSetAnimatorLayerWeight(int layer, float weight)
    {
        if(animatorAgent != null)
        {
            animatorAgent.SetLayerWeight(layer, weight);
        }
    }

    [NoToLuaAttribute]
    public void DisableLayer(int layer)
    {
        if (this.animatorAgent != null)
        {
            this.animatorAgent.SetLayerWeight(layer, 0.0f);
        }
    }

    [NoToLuaAttribute]
    public void EnableLayer(int layer)
    {
        if (this.animatorAgent != null)
        {
            this.animatorAgent.SetLayerWeight(layer, 1.0f);
        }
    }

    [NoToLuaAttribute]
    public float GetAnimatorFloat(string name)
    {
        if(this.animatorAgent == null)
        {
            return 0.0f;
        }
        float value = this.animatorAgent.GetFloat(name);
        return value;
    }

    [NoToLuaAttribute]
    public void OnAnimatorCommonTrigger(string trigger)
    {
        // Pending attack and cancel triggers are reset first, so they cannot fire together with
        // the new trigger.
        ClearTriggerByKeyword("Attack");
        ClearTriggerByKeyword("Cancel");

        if (animatorAgent != null)
        {
            animatorAgent.SetTrigger(trigger);
        }
    }

    [NoToLuaAttribute]
    public void OnAnimatorSetParam(string name, int param)
    {
        if (this.animatorAgent != null)
        {
            this.animatorAgent.SetInteger(name, param);
        }
    }

    [NoToLuaAttribute]
    public void OnAnimatorSetParam(string name, float param)
    {
        if (this.animatorAgent != null)
        {
            this.animatorAgent.SetFloat(name, param);
        }
    }

    [NoToLuaAttribute]
    public void OnAnimatorSetParam(string name, bool param)
    {
        if (this.animatorAgent != null)
        {
            this.animatorAgent.SetBool(name, param);
        }
    }

    /// <summary>
    /// Picks one speed and writes it only when it differs from the agent's current speed by more
    /// than 0.01.
    /// </summary>
    [NoToLuaAttribute]
    public void UpdateAnimSpeed()
    {
        if(this.animatorAgent == null)
        {
            return;
        }
        BGCUDataController dataCtrl = DataCtrl;
        float speed = genericSpeed;
        // Because of the branch order, movement scaling is never applied in a GGG battle, even
        // when the unit is not frozen.
        if (BattleLogicUtil.CurIsGGGBattle())
        {
            if (dataCtrl.BUHasState(CSEffectElement.FROZEN))
            {
                // Here the frozen attribute is read as a percentage: a value of 50 gives 0.5,
                // which is then multiplied by genericSpeed.
                float frozen = (float)(dataCtrl.BUGetAttr((int)HeroAttrEnum.HEA_ACT_FROZEN) * 0.01);
                speed = frozen * genericSpeed;
                if (speed <= 0.0f)
                {
                    speed = 1.0f;
                }
            }
        }
        else if (dataCtrl.BUHasState(CSEffectElement.FROZEN))
        {
            // Outside GGG battles the attribute is scaled by 0.0001 instead, so a value of 5000
            // gives 0.5.
            speed = (float)(dataCtrl.BUGetAttr((int)HeroAttrEnum.HEA_ACT_FROZEN) * 0.0001) * genericSpeed;

            // A zero or negative result falls back to 1.0, and that includes a paused genericSpeed
            // of 0 while the unit is frozen.
            if (speed <= 0.0f)
            {
                speed = 1.0f;
            }
        }
        else
        {
            int cnt = movementStates.Length;
            for (int i = 0; i < cnt; ++i)
            {
                // The move ratio applies only while the current state is a movement state;
                // otherwise the speed stays at genericSpeed.
                if (animatorAgent.GetCurrentStateHash() == movementStates[i].shortNameHash)
                {
                    speed = this.moveSpeedScale * genericSpeed;
                    break;
                }
            }
        }

        if (Mathf.Abs(animatorAgent.GetSpeed() - speed) > 0.01f)
        {
            animatorAgent.SetSpeed(speed);
        }
    }

    /// <summary>
    /// Starts every state that sSetMap lists for the event, then stops every state listed in
    /// sRemoveMap. For Act_Stand, Act_Run starts with the in-attack type and joins the running
    /// list. Then Act_Attack stops and gets its finish callback, while Act_Cast_Spell, which has
    /// the normal type, stops with no effect.
    /// </summary>
    public void OnLuaTriggerState(int stateEventID, string animName)
    {
        {
            int cnt = sSetMap[stateEventID].GetLength(0);
            for(int i = 0; i < cnt; ++i)
            {
                int curID = sSetMap[stateEventID][i];
                // A non-empty name bound through OnLuaBindAnim takes the place of the animName
                // argument for that state.
                if(sBindAnimMap[curID] != null && sBindAnimMap[curID].Length > 0)
                {
                    OnAnimatorStateStart(curID, sAnimStateType[curID], sBindAnimMap[curID]);
                }
                else
                {
                    OnAnimatorStateStart(curID, sAnimStateType[curID], animName);
                }
            }
        }

        {
            int cnt = sRemoveMap[stateEventID].GetLength(0);
            for (int i = 0; i < cnt; ++i)
            {
                int curID = sRemoveMap[stateEventID][i];
                OnAnimatorStateStop(curID, sAnimStateType[curID]);
            }
        }
    }

    public void OnLuaBindAnim(int stateID, string animName)
    {
        // The binding stays until it is replaced, and binding null or an empty string makes that
        // state use the caller's name again.
        sBindAnimMap[stateID] = animName;
    }

    public void OnLuaSimpleState(int stateID, int op)
    {
        // Only Act_Stand responds, and only to the pause and resume ops; all other states and ops
        // are ignored.
        if(stateID == (int)StateMachineEvent.Act_Stand)
        {
            if(op == StateMethod.STATE_OP_PAUSE)
            {
                OnAnimatorPause();
            }
            else if(op == StateMethod.STATE_OP_RESUME)
            {
                OnAnimatorResume();
            }
        }
    }

    private int lastMoveSpd = -1;
    private float cachedScale = 1.0f;
    private void RefreshMoveSpeed()
    {
        if(this.compCache == null)
        {
            return;
        }
        // The method returns early when the speed is 0 or the same as last time, so a change in
        // cachedScale alone does not refresh the ratio.
        int mspd = BattleLogicUtil.GetUnitInt(this.DataCtrl.netID, HeroAttrEnum.HEA_MSPD);
        if (mspd == 0 || mspd == lastMoveSpd)
        {
            return;
        }
        lastMoveSpd = mspd;
        
        CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(this.DataCtrl.resID);
        // When the base speed is 0 or less, the ratio is left unchanged.
        if (attrDesc.mspd > 0)
        {
            // The ratio is taken in floating point. Example: 450 / 300 gives 1.5.
            float playSpeed = (float)(mspd / attrDesc.mspd);

            playSpeed /= cachedScale;

            OnAnimatorRefreshPlaySpeed(playSpeed);
        }
    }

    #region map init
    /// <summary>
    /// Both maps are indexed by event ID and list state IDs, and any slot not assigned below stays
    /// null.
    /// </summary>
    private static int[][] sSetMap = new int[16][];
    private static int[][] sRemoveMap = new int[16][];
    /// <summary>
    /// Holds the event type for each state, used when the Lua path starts or stops that state.
    /// </summary>
    private static int[] sAnimStateType = new int[15];

    /// <summary>
    /// Runs once, before the class is first used, and every instance shares the tables it fills.
    /// </summary>
    static BGCUAnimatorController()
    {

        sSetMap[(int)StateMachineEvent.Act_Born] = new[] { (int)StateMachineEvent.Act_Stand };
        sSetMap[(int)StateMachineEvent.Act_Stand] = new[] { (int)StateMachineEvent.Act_Run };
        sSetMap[(int)StateMachineEvent.Act_Run] = new int[0];
        sSetMap[(int)StateMachineEvent.Act_Death] = new[] { (int)StateMachineEvent.Act_Skill, (int)StateMachineEvent.Act_Death };
        sSetMap[(int)StateMachineEvent.Act_Skill] = new[] { (int)StateMachineEvent.Act_Attack };
        sSetMap[(int)StateMachineEvent.Act_Attack] = new int[0];
        sSetMap[(int)StateMachineEvent.Act_Morph] = new[] { (int)StateMachineEvent.Act_Morph };
        sSetMap[(int)StateMachineEvent.Act_Dir_Attack] = new[] { (int)StateMachineEvent.Act_Cast_Spell };
        sSetMap[(int)StateMachineEvent.Act_Cast_Spell] = new int[0];
        sSetMap[(int)StateMachineEvent.Act_Rebirth] = new[] { (int)StateMachineEvent.Act_Dir_Attack };

        sSetMap[(int)StateMachineEvent.Act_Show] = new[] { (int)StateMachineEvent.Act_Stand };
        sSetMap[(int)StateMachineEvent.Act_Win] = new[] { (int)StateMachineEvent.Act_Show };
        sSetMap[(int)StateMachineEvent.Act_JumpUp] = new[] { (int)StateMachineEvent.Act_Win };
        sSetMap[(int)StateMachineEvent.Act_JumpDown] = new[] { (int)StateMachineEvent.Act_JumpUp };
        sSetMap[(int)StateMachineEvent.Act_UseItem] = new[] { (int)StateMachineEvent.Act_JumpDown };


        //-----------------------------------------------------------------------
        sRemoveMap[(int)StateMachineEvent.Act_Born] = new[] { (int)StateMachineEvent.Act_Death, (int)StateMachineEvent.Act_Cast_Spell };
        sRemoveMap[(int)StateMachineEvent.Act_Stand] = new[] { (int)StateMachineEvent.Act_Attack, (int)StateMachineEvent.Act_Cast_Spell };
        sRemoveMap[(int)StateMachineEvent.Act_Run] = new[] { (int)StateMachineEvent.Act_Run };
        sRemoveMap[(int)StateMachineEvent.Act_Death] = new[] { (int)StateMachineEvent.Act_Stand, (int)StateMachineEvent.Act_Run };
        sRemoveMap[(int)StateMachineEvent.Act_Skill] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_Attack] = new[] { (int)StateMachineEvent.Act_Attack };
        sRemoveMap[(int)StateMachineEvent.Act_Morph] = new int[0];

        sRemoveMap[(int)StateMachineEvent.Act_Dir_Attack] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_Cast_Spell] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_Rebirth] = new int[0];

        sRemoveMap[(int)StateMachineEvent.Act_Show] = new[] { (int)StateMachineEvent.Act_Attack, (int)StateMachineEvent.Act_Run };
        sRemoveMap[(int)StateMachineEvent.Act_Win] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_JumpUp] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_JumpDown] = new int[0];
        sRemoveMap[(int)StateMachineEvent.Act_UseItem] = new int[0];

        // Every state defaults to the normal type. Only Act_Run and Act_Attack are marked
        // in-attack, so on the Lua path only their handlers get update and finish callbacks.
        for (int i = 0; i < sAnimStateType.GetLength(0); ++i)
        {
            sAnimStateType[i] = AnimDefines.ANIM_STATE_TYPE_NORMAL;
        }
        sAnimStateType[(int)StateMachineEvent.Act_Run] = AnimDefines.ANIM_STATE_TYPE_IN_ATTACK;
        sAnimStateType[(int)StateMachineEvent.Act_Attack] = AnimDefines.ANIM_STATE_TYPE_IN_ATTACK;
    }
    #endregion
}
