/*
 * Base for a running skill instance. Init stores the caster, target and start parameters, resets
 * the end state, then calls OnInit and then OnBegin. Each OnUpdate advances the skill event and
 * ends the instance once the event finishes, unless isLightning is set, in which case the instance
 * stays alive until ended some other way. OnEnd, also reached through OnBreak, marks the instance
 * ended, destroys the event and stops the skill sound.
 */
using UnityEngine;

public class SkillInstBase
{
    protected SimpSkillStartParam param;
    public int skillInstID;
    public int casterObjID;
    public int targetObjID;
    public int casterNetID;
    public int targetNetID;
    protected AsyncEventBase skillEvent;
    bool isEnd = false;
    protected GameObject lightningInst = null;
    protected LineEffectController lineEffCtrl = null;
    public bool isLightning = false; // 是否会衍射

    public SkillInstBase() { }

    public virtual void Init(int skillInstID, SimpSkillStartParam param, int casterObjID, int targetObjID, int casterNetID, int targetNetID)
    {
        this.skillInstID = skillInstID;
        this.param = param;
        this.casterObjID = casterObjID;
        this.targetObjID = targetObjID;
        this.casterNetID = casterNetID;
        this.targetNetID = targetNetID;
        this.isLightning = false;
        isEnd = false;

        OnInit();
        OnBegin();
    }

	public virtual void OnInit() {}
    public virtual void OnBegin() {}

    public virtual void OnEnd()
    {
        isEnd = true;

        //这巨大的回收还不知道对内存释放有无实际用处。
        if (skillEvent != null) skillEvent.Destroy();

        SkillTemplateUtil.StopSkillSound(param.casterObj, param.skillCDesc);
    }

    public bool IsEnd() { return isEnd; }

    public virtual void OnUpdate(float deltaTime)
    {
        // Once ended, updates are ignored, so a finished event is not advanced again.
        if (isEnd) return;

        if (skillEvent != null)
        {
            skillEvent.OnUpdate(deltaTime);
            if (skillEvent.IsFinished() && !isLightning)
            {
                OnEnd();
            }
        }
    }

    public virtual void OnBreak()
    {
        OnEnd();
    }

    public void SetLinghtningInst(GameObject obj)
    {
        lightningInst = obj;
        if (lightningInst != null)
            lineEffCtrl = lightningInst.GetComponent<LineEffectController>();
    }
}
