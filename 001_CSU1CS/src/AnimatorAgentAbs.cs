/*
 * Puts the animation backends behind one abstract API, so callers can set parameters and triggers,
 * change playback speed and query states without knowing which backend is present. GSAnimatorAgent
 * is the GPU skinning backend, and most of its calls forward directly to a GPUSkinning_Animator.
 * Its layer weights, rebinding, state updating and activation have empty bodies. Its state queries
 * fall back to 0, 0.0 or false when the GPU animator has no current state or animation.
 */
using UnityEngine;
using System;

/// <summary>
/// Pairs a parameter name with its type, which is Float unless set otherwise.
/// </summary>
public class AnimatorParamInfo
{
    public string name;
    public AnimatorControllerParameterType paramType = AnimatorControllerParameterType.Float;
}

public abstract class AnimatorAgentAbs
{
    protected Animator animator;

    protected string controllerName;

    /// <summary>
    /// A subclass constructor sets this to true once it holds a usable backend, and a
    /// GSAnimatorAgent built from null leaves it false.
    /// </summary>
    protected bool inited;

    protected bool isGPUSkin;

    public abstract void SetSpeed(float value);
    public abstract float GetSpeed();
    public abstract void ClearAllTrigger();
    public abstract void ClearTriggerByKeyword(string keyword);
    public abstract bool IsParameterNameValid(string paramName);
    public abstract int GetHash(string paramName);
    public abstract void PlayRandomly(float start, float end, string stateName = null);
    public abstract void Play();
    public abstract void SetFloat(string paramName, float value);
    public abstract void SetFloat(int paramID, float value);

    public abstract void SetBool(string paramName, bool value);
    public abstract void SetBool(int paramID, bool value);
    public abstract void SetInteger(string paramName, int value);
    public abstract void SetInteger(int paramID, int value);

    public abstract void SetTrigger(string paramName);
    public abstract void SetTrigger(int paramID);
    public abstract void SetLayerWeight(int layerIndex, float weight);
    public abstract float GetFloat(string key);
    public abstract void PlayState(string state);
    public abstract void Rebind();
    public abstract int  GetCurrentStateHash();
    public abstract bool IsRunState(string stateName);
    public abstract float GetCurrentStateLength();
    public abstract void UpdateAnimatorState(bool immelately = false);
    public abstract void SetActive(bool active);

    /// <summary>
    /// GSAnimatorAgent passes null here, because its calls go to a separate GPU skinning animator
    /// rather than a Unity Animator.
    /// </summary>
    public AnimatorAgentAbs(Animator ani)
    {
    }
}

public class GSAnimatorAgent : AnimatorAgentAbs
{
    protected GPUSkinning.GPUSkinning_Animator gs_animator;

    public GSAnimatorAgent(GPUSkinning.GPUSkinning_Animator ani)
        : base(null)
    {
        // On a null argument the agent is left unconfigured: gs_animator stays null, and inited
        // and isGPUSkin stay false.
        if(ani == null)
        {
            return;
        }
        this.gs_animator = ani;
        this.isGPUSkin = true;
        this.inited = true;
    }

    public override void ClearAllTrigger()
    {
        gs_animator.ResetAllTrigger();
    }
    public override void ClearTriggerByKeyword(string keyword)
    {
        gs_animator.ResetTrigger(keyword);
    }

    public override bool IsParameterNameValid(string paramName)
    {
        // Every name is reported as valid, and no lookup against the GPU animator's parameters is
        // made.
        return true;
    }
    public override int GetHash(string paramName)
    {
        return this.gs_animator.GetHash(paramName);
    }

    public override void PlayRandomly(float start, float end, string stateName = null)
    {
        // Without a state name the replay always happens, starting at a random point between start
        // and end.
        if (stateName == null)
        {
            gs_animator.RePlayFrom(UnityEngine.Random.Range(start, end));
        }
        else
        {
            // Only the part after the last dot is compared, so "Base Layer.Idle" replays only if
            // "Idle" is the current state, matched case-insensitively.
            string[] s = stateName.Split('.');
            if (stateName == null || IsRunState(s[s.Length - 1]))
            {
                gs_animator.RePlayFrom(UnityEngine.Random.Range(start, end));
            }
        }
    }

    public override void Play()
    {
        gs_animator.RePlayFrom(0.0f);
    }

    public override void SetFloat(string paramName, float value)
    {
        gs_animator.SetFloat(paramName, value);
    }

    public override void SetFloat(int paramID, float value)
    {
        gs_animator.SetFloat(paramID, value);
    }

    public override void SetBool(string paramName, bool value)
    {
        gs_animator.SetBool(paramName, value);
    }

    public override void SetBool(int paramID, bool value)
    {
        gs_animator.SetBool(paramID, value);
    }

    public override void SetInteger(string paramName, int value)
    {
        gs_animator.SetInteger(paramName, value);
    }

    public override void SetInteger(int paramID, int value)
    {
        gs_animator.SetInteger(paramID, value);
    }

    public override void SetTrigger(string paramName)
    {
        gs_animator.SetTrigger(paramName);
    }

    public override void SetTrigger(int paramID)
    {
        gs_animator.SetTrigger(paramID);
    }

    /// <summary>
    /// This backend ignores layer weights, and Rebind, UpdateAnimatorState and SetActive are also
    /// empty here.
    /// </summary>
    public override void SetLayerWeight(int layerIndex, float weight)
    {
    }

    public override float GetFloat(string key)
    {
        return gs_animator.GetFloat(key);
    }

    public override void PlayState(string state)
    {
        gs_animator.PlayState(state);
    }

    public override void Rebind()
    {
    }

    public override int GetCurrentStateHash()
    {
        // Returns 0 when there is no current state, and BGCUAnimatorController compares this hash
        // with its movement state hashes.
        if(gs_animator.currentState != null)
        {
            return gs_animator.currentState.nameHash;
        }
        return 0;
    }

    public override bool IsRunState(string stateName)
    {
        if (gs_animator.currentState != null)
        {
            // The comparison is ordinal and ignores case, so "idle" matches a state named "Idle".
            return gs_animator.currentState.name.Equals(stateName, StringComparison.OrdinalIgnoreCase);
        }
        return false;
    }

    public override float GetCurrentStateLength()
    {
        // Returns zero when no clip is active, which makes the controller's Rand timer expire on
        // its next check.
        if(gs_animator.currentAnimation == null)
        {
            return 0.0f;
        }
        return gs_animator.currentAnimation.length;
    }

    public override void UpdateAnimatorState(bool immelately = false)
    {
    }

    public override void SetSpeed(float value)
    {
        // The speed is written straight through, and the controller only calls this when the
        // change is larger than 0.01.
        gs_animator.speed = value;
    }

    public override float GetSpeed()
    {
        return gs_animator.speed;
    }

    public override void SetActive(bool active)
    {
        
    }
}
