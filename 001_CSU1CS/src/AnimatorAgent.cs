/*
 * Drives a Unity Animator through the shared agent interface. Setters, triggers, speed and
 * enabling pass straight to the animator, and every state query and replay reads layer 0 only. The
 * parameter list captured at construction is what the trigger-clearing methods and
 * IsParameterNameValid scan. It is not read again, so parameters of a controller assigned later
 * are not seen by those lookups.
 */
using UnityEngine;
using System;

/// <summary>
/// AnimatorAgentAbs over a Mecanim Animator: parameters, triggers, states and speed go to the
/// animator; the parameter names are read once to answer IsParameterNameValid and to clear
/// triggers.
/// </summary>
public class AnimatorAgent : AnimatorAgentAbs
{
    /// <summary>
    /// Copy of the controller's parameters taken in the constructor; the trigger resets and the
    /// name check scan it linearly.
    /// </summary>
    AnimatorControllerParameter[] parameters;

    public AnimatorAgent(Animator ani)
        : base(ani)
    {
        // With a null animator the agent stays uninitialized and parameters is never set; only a
        // real animator marks it inited and not GPU-skinned.
        if (ani == null)
        {
            return;
        }
        this.animator = ani;
        this.isGPUSkin = false;
        this.inited = true;
        this.parameters = ani.parameters;
    }

    public override void ClearAllTrigger()
    {
        for (int i = 0; i < parameters.Length; ++i)
        {
            // Only triggers are reset; float, bool and int parameters keep their values.
            if (parameters[i].type == AnimatorControllerParameterType.Trigger)
            {
                animator.ResetTrigger(parameters[i].nameHash);
            }
        }
    }

    public override void ClearTriggerByKeyword(string keyword)
    {
        for (int i = 0; i < parameters.Length; ++i)
        {
            // Case-sensitive substring match: the keyword "Atk" resets both "AtkStart" and
            // "HeavyAtk".
            if (parameters[i].type == AnimatorControllerParameterType.Trigger && parameters[i].name.Contains(keyword))
            {
                animator.ResetTrigger(parameters[i].nameHash);
            }
        }
    }

    public override bool IsParameterNameValid(string paramName)
    {
        for (int i = 0; i < parameters.Length; ++i)
        {
            // Exact, case-sensitive comparison against the names captured at construction.
            if (parameters[i].name == paramName)
            {
                return true;
            }
        }
        return false;
    }

    public override int GetHash(string paramName)
    {
        // This is the same hash Unity uses for parameter IDs, so the result can be passed to the
        // int overloads of SetFloat, SetBool, SetInteger and SetTrigger.
        return Animator.StringToHash(paramName);
    }

    /// <summary>
    /// Restarts the current state (or stateName when it is the current one) at a random point
    /// between start and end (normalized time).
    /// </summary>
    public override void PlayRandomly(float start, float end, string stateName = null)
    {
        if (stateName != null)
        {
            // Only the last dotted segment is tested, so "Base Layer.Run" is checked as "Run"
            // against the current layer-0 state; if that state is not running, nothing is
            // replayed.
            string[] s = stateName.Split('.');
            if (!IsRunState(s[s.Length - 1]))
            {
                return;
            }
        }
        // Replays whichever state is current on layer 0, not stateName itself; Random.Range with
        // floats may return either bound.
        animator.Play(GetCurrentStateHash(), 0, UnityEngine.Random.Range(start, end));
    }

    public override void Play()
    {
        // Restarts the current layer-0 state from normalized time zero.
        animator.Play(GetCurrentStateHash(), 0, 0f);
    }

    public override void SetFloat(string paramName, float value)
    {
        animator.SetFloat(paramName, value);
    }

    public override void SetFloat(int paramID, float value)
    {
        animator.SetFloat(paramID, value);
    }

    public override void SetBool(string paramName, bool value)
    {
        animator.SetBool(paramName, value);
    }

    public override void SetBool(int paramID, bool value)
    {
        animator.SetBool(paramID, value);
    }

    public override void SetInteger(string paramName, int value)
    {
        animator.SetInteger(paramName, value);
    }

    public override void SetInteger(int paramID, int value)
    {
        animator.SetInteger(paramID, value);
    }

    public override void SetTrigger(string paramName)
    {
        animator.SetTrigger(paramName);
    }

    public override void SetTrigger(int paramID)
    {
        animator.SetTrigger(paramID);
    }

    public override void SetLayerWeight(int layerIndex, float weight)
    {
        animator.SetLayerWeight(layerIndex, weight);
    }

    public override float GetFloat(string key)
    {
        return animator.GetFloat(key);
    }

    public override void PlayState(string state)
    {
        animator.Play(state);
    }

    public override void Rebind()
    {
        animator.Rebind();
    }

    public override int GetCurrentStateHash()
    {
        return animator.GetCurrentAnimatorStateInfo(0).shortNameHash;
    }

    public override bool IsRunState(string stateName)
    {
        return animator.GetCurrentAnimatorStateInfo(0).IsName(stateName);
    }

    public override float GetCurrentStateLength()
    {
        return animator.GetCurrentAnimatorStateInfo(0).length;
    }

    /// <summary>
    /// Applies the parameters set this frame now (immediately) rather than at the next update.
    /// </summary>
    public override void UpdateAnimatorState(bool immelately = false)
    {
        if (immelately)
        {
            // Update with a zero delta applies pending parameter and trigger changes without
            // advancing animation time; with false nothing happens here.
            animator.Update(0f);
        }
    }

    public override void SetSpeed(float value)
    {
        animator.speed = value;
    }

    public override float GetSpeed()
    {
        return animator.speed;
    }

    public override void SetActive(bool active)
    {
        // A disabled Animator stops evaluating, so the pose holds until it is enabled again.
        animator.enabled = active;
    }
}
