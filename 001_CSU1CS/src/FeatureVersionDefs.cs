/*
 * Registers the program's feature switches and defines a small finite-state machine. FSMInst holds
 * states and starts in the first one added. Each update asks the current state to run its update
 * callback and then tick its actions, and the first action that fires names the next state. A
 * trigger takes the same path through action matching. A transition calls OnEnd on the old state
 * and then OnStart on the new one with the old as its previous state, and OnStart resets the new
 * state's action timers.
 */
using System.Collections.Generic;

// 程序的一些功能开关。
public class FeatureVersionDefs
{
    /// <summary>
    /// Registers every switch under its string key; the keys must match exactly what
    /// WELLANOFeatureVersion lookups use elsewhere.
    /// </summary>
    public static void Init()
    {
        WELLANOFeatureVersion.Set("test", 1);                           // 测试分支

        WELLANOFeatureVersion.Set("WELLANOImageLoad", 1);                   // WELLANOImageLoader加载图片的版本
        WELLANOFeatureVersion.Set("lowmemchk", 1);                      // 低内存检查
        WELLANOFeatureVersion.Set("respool", 1);                        // 资源池
        WELLANOFeatureVersion.Set("ostimemark", 1);                     // ostime记录手机标记版本
        WELLANOFeatureVersion.Set("stripUIPrefab", 1);                  // UI prefab是否去掉显示用不了的组件
        WELLANOFeatureVersion.Set("asyncLoadEfx", 1);                   // 异步加载效果
        WELLANOFeatureVersion.Set("camereManage", 1);                   // 是否开启相机管理器
        WELLANOFeatureVersion.Set("androidResolution", 1);              //安卓是否根据镜头分辨率
        WELLANOFeatureVersion.Set("ARkitVersion", 1);                   //AR技术开关
        WELLANOFeatureVersion.Set("errorMgr", 1);                       //WELLANO ERROR 管理开关
    }
}

public class FSMInst
{
    /// <summary>
    /// Static, so trigger IDs are unique across every FSMInst; it starts at 0, so the first ID is
    /// 1, which matters because SetTrigger ignores values at or below zero.
    /// </summary>
    private static int triggerCount = 0;

    private FSMState curState;
    private List<FSMState> states = new List<FSMState>();

    public FSMInst()
    {

    }

    /// <summary>
    /// Does nothing with no states; otherwise the first added state becomes current and gets null
    /// as its previous state. Calling it again restarts at that state without ending the current
    /// one.
    /// </summary>
    public void Start()
    {
        if (states.Count == 0)
            return;
        curState = states[0];
        curState.OnStart(null);
    }

    public void AddState(FSMState state)
    {
        states.Add(state);
    }

    public int CreateTrigger()
    {
        return ++triggerCount;
    }

    /// <summary>
    /// A no-op until Start has set a current state.
    /// </summary>
    public void OnUpdate(float deltaTime)
    {
        if (curState == null)
            return;

        var next = curState.OnUpdate(deltaTime);

        if (next != null)
        {
            // OnEnd runs on the old state first, and OnStart receives it as the previous state
            // before curState is replaced.
            curState.OnEnd();
            next.OnStart(curState);

            curState = next;
        }
    }

    public void SetTrigger(int _trigger)
    {
        if (curState == null)
            return;

        // Zero is rejected because actions built with a duration keep trigger 0, so a zero trigger
        // would otherwise match every timed action.
        if (_trigger <= 0)
            return;

        var next = curState.OnTrigger(_trigger);

        if (next != null)
        {
            curState.OnEnd();
            next.OnStart(curState);

            curState = next;
        }
    }
}

/// <summary>
/// An action is either timed or trigger-driven. The duration constructor leaves trigger at 0, and
/// the trigger constructor leaves duration at -1 so the timer never fires. An int literal such as
/// new FSMAction(2, s) binds to the trigger overload, so a timed action needs 2f.
/// </summary>
public class FSMAction
{
    public FSMState nextState;

    private int trigger;
    private float timer;
    /// <summary>
    /// A negative duration disables the timer in OnActionUpdate.
    /// </summary>
    public float duration = -1;

    public FSMAction(float _duration, FSMState _next)
    {
        duration = _duration;
        nextState = _next;

        timer = duration;
    }

    public FSMAction(int _trigger, FSMState _next)
    {
        trigger = _trigger;
        nextState = _next;
    }

    public void Reset()
    {
        timer = duration;
    }

    // Return true: go to next state
    public bool OnActionUpdate(float deltaTime)
    {
        if (duration < 0f)
            return false;

        // Fires only once the timer drops strictly below zero, then reloads it. With duration 1
        // and steps of 0.4, the timer goes 0.6, 0.2, -0.2, so the action fires on the third
        // update.
        timer -= deltaTime;
        if (timer < 0f)
        {
            timer = duration;
            return true;
        }
        return false;
    }

    public bool OnTrigger(int _trigger)
    {
        if (trigger == _trigger)
            return true;

        return false;
    }

    /// <summary>
    /// Virtual so a subclass can choose the target state when the action fires.
    /// </summary>
    public virtual FSMState GetNextState()
    {
        return nextState;
    }
}

public class FSMState
{
    public delegate void OnStateStartDel();
    public delegate void OnStateUpdateDel(float deltaTime);
    public delegate void OnStateEndDel();

    private List<FSMAction> actions = new List<FSMAction>();

    private OnStateStartDel onStateStart;
    private OnStateUpdateDel onStateUpdate;
    private OnStateEndDel onStateEnd;

    private FSMState prevState;

    public FSMState(OnStateStartDel _onStart, OnStateUpdateDel _onUpdate, OnStateEndDel _onEnd)
    {
        onStateStart = _onStart;
        onStateUpdate = _onUpdate;
        onStateEnd = _onEnd;
    }

    /// <summary>
    /// Duplicates are detected by reference, so adding the same action twice keeps one entry.
    /// </summary>
    public void AddAction(FSMAction _action)
    {
        for (var i = 0; i < actions.Count; i++)
        {
            if (actions[i] == _action)
                return;
        }
        actions.Add(_action);
    }

    /// <summary>
    /// Resetting every action on entry means timers restart each time the state is entered, not
    /// when it was first added.
    /// </summary>
    public void OnStart(FSMState _prev)
    {
        prevState = _prev;

        if (onStateStart != null)
            onStateStart();

        for (var i = 0; i < actions.Count; i++)
        {
            actions[i].Reset();
        }
    }

    public void OnEnd()
    {
        if (onStateEnd != null)
            onStateEnd();
    }

    /// <summary>
    /// The update callback runs before any action is ticked. The first action to fire, in insertion
    /// order, wins, and later actions are not ticked in that update.
    /// </summary>
    public FSMState OnUpdate(float deltaTime)
    {
        if (onStateUpdate != null)
            onStateUpdate(deltaTime);

        FSMState ret = null;

        for (var i = 0; i < actions.Count; i++)
        {
            if (actions[i].OnActionUpdate(deltaTime))
            {
                ret = actions[i].GetNextState();
                break;
            }
        }

        return ret;
    }

    /// <summary>
    /// The first action whose trigger matches, in insertion order, decides the next state; null
    /// means stay.
    /// </summary>
    public FSMState OnTrigger(int _trigger)
    {
        FSMState ret = null;

        for (var i = 0; i < actions.Count; i++)
        {
            if (actions[i].OnTrigger(_trigger))
            {
                ret = actions[i].GetNextState();
                break;
            }
        }

        return ret;
    }
}
