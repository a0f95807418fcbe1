
/// <summary>
/// 处理Sate事件的Animator触发.
/// 若有限定Layer，则在该Layer的当前State触发相关事件.
/// 若没有限定Layer，则在所有Layer的当前State触发相关事件.
/// </summary>
public class AnimatorEventHandler : BGCUBaseEvent {
    /// <summary>
    /// Agent that every subclass drives. Its GetHash turns parameter names into the integer IDs
    /// used by later SetFloat and SetTrigger calls.
    /// </summary>
    public AnimatorAgentAbs animAgent;
    /// <summary>
    /// Per-unit data the handlers read when an event fires, such as move direction and speed,
    /// attack direction and distance, and turn angle. The running handler also clears its
    /// moveParamDirty flag.
    /// </summary>
    public BGCUDataController dataCtrl;
    public string bindAnimName;

    /// <summary>
    /// Only stores the three references. Each subclass constructor then assigns its own methods to
    /// the inherited OnTriggerEventDel, OnUpdateEventDel or OnFinishEventDel delegates and hashes
    /// its parameter names once, so events pass integer IDs.
    /// </summary>
    public AnimatorEventHandler(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) {
        this.bindAnimName = bindAnimName;
        animAgent = aniAgent;
        dataCtrl = data;
    }

    /// <summary>
    /// 设置关联动作名，重要！将会绑定它们的hash
    /// </summary>
    /// <param name="bindAnimName"></param>
    public virtual void SetBindAnimName(string bindAnimName) {
        // The base version only records the name. The attack handler overrides it to also
        // recompute its trigger hash.
        this.bindAnimName = bindAnimName;
    }
}

/// <summary>
/// idle待机
/// </summary>
public class BGCUAnimatorEventHandler_Stand : AnimatorEventHandler {
    public int horArgNameID;
    public int verArgNameID;

    public string horArgName = "Hor";
    public string verArgName = "Ver";

    /// <summary>
    /// Registers only a trigger callback, so entering this state zeroes the Hor and Ver blend
    /// parameters and nothing runs on update or finish.
    /// </summary>
    public BGCUAnimatorEventHandler_Stand(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        horArgNameID = aniAgent.GetHash(horArgName);
        verArgNameID = aniAgent.GetHash(verArgName);
    }

    public void OnTriggerEvent() {
        animAgent.SetFloat(horArgNameID, 0);
        animAgent.SetFloat(verArgNameID, 0);
    }
}

/// <summary>
/// 移动相关动画控制。满足：移动时切入，非移动时停止
/// </summary>
public class BGCUAnimatorEventHandler_Running : AnimatorEventHandler {
    public int horArgNameID;
    public int verArgNameID;
    public int stateNameID;

    public string horArgName = "Hor";
    public string verArgName = "Ver";
    public string stateName = "Movement";

    /// <summary>
    /// Registers trigger, update and finish callbacks: entry starts the movement state, updates
    /// forward changed move values, and finish zeroes them.
    /// </summary>
    public BGCUAnimatorEventHandler_Running(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        OnUpdateEventDel = OnUpdateEvent;
        OnFinishEventDel = OnFinishEvent;
        horArgNameID = aniAgent.GetHash(horArgName);
        verArgNameID = aniAgent.GetHash(verArgName);
        stateNameID = aniAgent.GetHash(stateName);

    }

    public void OnTriggerEvent() {

        // Entry goes through PlayRandomly with the layer-qualified path Base Layer.Movement rather
        // than through a trigger.
        animAgent.PlayRandomly(0, 1, "Base Layer.Movement");
    }

    public void OnUpdateEvent(float deltaTime) {
        // Parameters are pushed only when the data controller marks them dirty, and the flag is
        // cleared first, so a frame with no new movement sets nothing. Direction goes to Hor and
        // speed goes to Ver.
        if (dataCtrl.moveParamDirty) {
            dataCtrl.moveParamDirty = false;
            animAgent.SetFloat(horArgNameID, dataCtrl.direction);
            animAgent.SetFloat(verArgNameID, dataCtrl.speed);
        }
    }

    public void OnFinishEvent() {
        // Zeroing Hor and Ver on finish matches what the stand handler does on entry, so the blend
        // parameters rest at zero outside movement.
        animAgent.SetFloat(horArgNameID, 0);
        animAgent.SetFloat(verArgNameID, 0);
    }
}

/// <summary>
/// 攻击
/// </summary>
public class BGCUAnimatorEventHandler_Attack : AnimatorEventHandler {
    public int triggerNameID;
    public int cancelTriggerNameID;
    public int turnAngleNameID;

    /// <summary>
    /// Names are hashed once in the constructor, so changing these strings later does not change
    /// the IDs. The exception is triggerName, which SetBindAnimName overwrites and rehashes.
    /// </summary>
    public string triggerName = "Attack";
    public string cancelTriggerName = "Cancel";
    public string turnAngleName = "AtkTurnAngle";


    public BGCUAnimatorEventHandler_Attack(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {

        OnTriggerEventDel = OnTriggerEvent;
        OnFinishEventDel = OnFinishEvent;
        OnUpdateEventDel = OnUpdateEvent;

        // Without a bound name the default trigger "Attack" is used.
        triggerNameID = aniAgent.GetHash(triggerName);
        // Runs after the base constructor has set animAgent, which the override needs for GetHash.
        // A non-empty name replaces the default trigger hash computed just above.
        SetBindAnimName(bindAnimName);
        cancelTriggerNameID = aniAgent.GetHash(cancelTriggerName);
        turnAngleNameID = aniAgent.GetHash(turnAngleName);
    }

    /// <summary>
    /// 非常重要！这个函数有可能随时调用！
    /// </summary>
    /// <param name="bindAnimName"></param>
    public override void SetBindAnimName(string bindAnimName) {
        // The name is stored even when it is empty or null. The trigger hash is then left as it
        // was, so the previously chosen trigger stays in effect.
        this.bindAnimName = bindAnimName;
        if(bindAnimName == string.Empty || bindAnimName == null) {
            return;
        }

        // Maps bound names to trigger names: attack03 to Attack03, attack02 to Attack02, attack01
        // to the plain Attack trigger. Any other name is used unchanged; for example, a bound name
        // Skill1 fires trigger Skill1. The comparisons are case-sensitive, so Attack01 falls to
        // the last branch.
        if(bindAnimName == "attack03") {
            triggerName = "Attack03";
        }else if(bindAnimName == "attack02") {
            triggerName = "Attack02";
        }else if(bindAnimName == "attack01") {
            triggerName = "Attack";
        }else {
            triggerName = bindAnimName;
        }
        // Rehashing here is what lets the name change at any time. The next OnTriggerEvent fires
        // the new trigger.
        triggerNameID = animAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        // Clearing every pending trigger first stops a leftover one, such as Cancel set by an
        // earlier OnFinishEvent, from firing together with the new attack trigger.
        animAgent.ClearAllTrigger();
        animAgent.SetTrigger(triggerNameID);
    }

    public void OnUpdateEvent(float delta) {
        // The turn angle is rewritten on each update only while the skill's turn duration exceeds
        // 0.1. At 0.1 or below, the animator keeps its last AtkTurnAngle.
        if(dataCtrl.skillTurnDuration > 0.1f) {
            animAgent.SetFloat(turnAngleNameID, dataCtrl.turnAngle);
        }
    }

    public void OnFinishEvent() {
        // Finish fires the Cancel trigger. The next OnTriggerEvent clears it again before setting
        // the attack trigger.
        animAgent.SetTrigger(cancelTriggerNameID);
    }
}

/// <summary>
/// 方向性攻击target的动作EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_DirAttack : AnimatorEventHandler {
    public int triggerNameID;
    public int dirArgNameID;
    public int distArgNameID;
    public int turnAngleNameID;

    public string triggerName = "Attack02";
    public string dirArgName = "AttackDir";
    public string distArgName = "AttackDist";
    public string turnAngleName = "AtkTurnAngle";


    public BGCUAnimatorEventHandler_DirAttack(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
        dirArgNameID = aniAgent.GetHash(dirArgName);
        distArgNameID = aniAgent.GetHash(distArgName);
        turnAngleNameID = aniAgent.GetHash(turnAngleName);
    }

    /// <summary>
    /// Writes the three blend parameters once on entry from the data controller. They are not
    /// refreshed during the state, because no update callback is registered.
    /// </summary>
    public void OnTriggerEvent() {
        animAgent.SetFloat(dirArgNameID, dataCtrl.attackDir);
        animAgent.SetFloat(distArgNameID, dataCtrl.attackDist);
 
        animAgent.SetFloat(turnAngleNameID, dataCtrl.turnAngle);
    }
}

/// <summary>
/// 死亡动作EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_Death : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "Death";

    public BGCUAnimatorEventHandler_Death(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    /// <summary>
    /// The death, morph, win, jump start, jump end and reborn handlers share this shape: one
    /// trigger is hashed at construction and set on entry, with no update or finish callback.
    /// </summary>
    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 变身动作EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_Morph : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "Mode";

    public BGCUAnimatorEventHandler_Morph(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 游戏胜利EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_Win : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "Win01";

    public BGCUAnimatorEventHandler_Win(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 跳跃起始EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_JumpUp : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "Jump";

    public BGCUAnimatorEventHandler_JumpUp(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 跳跃结束EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_JumpDown : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "JumpEnd";

    public BGCUAnimatorEventHandler_JumpDown(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 复活EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_Reborn : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "Reborn";

    public BGCUAnimatorEventHandler_Reborn(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        animAgent.SetTrigger(triggerNameID);
    }
}

/// <summary>
/// 显示EventHandler
/// </summary>
public class BGCUAnimatorEventHandler_BornShow : AnimatorEventHandler {
    public int triggerNameID;
    public string triggerName = "BornShow";

    public BGCUAnimatorEventHandler_BornShow(string bindAnimName, AnimatorAgentAbs aniAgent, BGCUDataController data) : base(bindAnimName, aniAgent, data) {
        OnTriggerEventDel = OnTriggerEvent;
        triggerNameID = aniAgent.GetHash(triggerName);
    }

    public void OnTriggerEvent() {
        // Unlike the other single-trigger handlers, entry calls PlayRandomly with a null state
        // name instead of setting a trigger.
        animAgent.PlayRandomly(0, 0.13f, null);
    }
}
