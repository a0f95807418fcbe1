/*
 * Aims particle effects at a target and plays or stops them according to an RPDState. A main
 * instance collects its direct children that carry this component. Each Update it hands them its
 * target (an id with a node name, or a bare transform when the id is -1) and its state, runs their
 * UpdateAll, then runs its own. UpdateAll finds the aim point, plays the system and faces that
 * point in the Active, WillDie, WillDisappear, Dying and Disappearing states, and stops the system
 * in other states or when no point is found.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 技能特效生成朝向目标 扩展版 目标节点
/// </summary>
public class RedirectParticleDirection : MonoBehaviour
{
    public Transform tragetTrans;
    public RPDState state;
    public bool main = true;
    public float subOffsetScale = 0.5f;
    /// <summary>
    /// -1 means tragetTrans is used as set, with no lookup by id; Clear sets 0, so a cleared
    /// instance goes back to looking its target up by id.
    /// </summary>
    private int targetId = -1;
    public string targetNodeName = ParticleSystemCommonParams.TargetNodeName;
    /// <summary>
    /// Fallback aim point when the target transform is gone; Vector3.zero means none is known.
    /// </summary>
    private Vector3 lastTargetPos = Vector3.zero;
    private Vector3 realEnd = Vector3.zero;
    ParticleSystem particleSys;
    ParticleSystem ParticleSys
    {
        get
        {
            if (particleSys == null)
            {
                particleSys = gameObject.GetComponent<ParticleSystem>();
            }
            return particleSys;
        }
    }

    List<RedirectParticleDirection> subParticles = new List<RedirectParticleDirection>();

    void Start()
    {
        // Only direct children are taken, and only once.
        for (int i = 0; i < transform.childCount; i++)
        {
            RedirectParticleDirection subParticle = transform.GetChild(i).GetComponent<RedirectParticleDirection>();
            if (subParticle != null)
            {
                subParticles.Add(subParticle);
            }
        }
        UpdateSubParticlesParams();
        if (ParticleSys)
        {
            ParticleSys.Stop();
        }
    }


    void OnEnable()
    {

    }

    void OnDisable()
    {
        for (int i = 0; i < subParticles.Count; i++)
        {
            subParticles[i].Clear();
        }
        Clear();
    }

    void Update()
    {
        // Targets and state go down before the children update, so they aim with this frame's
        // values; a non-main instance leaves its own UpdateAll to the instance that collected it.
        UpdateSubParticlesParams();
        UpdateSubParticles();
        if (main)
        {
            UpdateAll();
        }
    }

    public void Clear()
    {
        tragetTrans = null;
        targetId = 0;
        targetNodeName = ParticleSystemCommonParams.TargetNodeName;
        lastTargetPos = Vector3.zero;
        state = RPDState.InActive;
        UpdateParticle(false);
    }

    public void UpdateState(RPDState effectState)
    {
        state = effectState;
    }

    /// <summary>
    /// 更新追踪点
    /// </summary>
    /// <param name="tarId"></param>
    public void UpdateTraget(int tarId, string tarNodeName = "Bip01 Spine1")
    {
        // An anchor that cannot be resolved clears the target, the state and playback.
        Transform tarTrans = getTransformWithAnchorName(tarId, tarNodeName);
        if (tarTrans != null)
        {
            tragetTrans = tarTrans;
            targetId = tarId;
            targetNodeName = tarNodeName;
            lastTargetPos = Vector3.zero;
        }
        else
        {
            Clear();
        }
    }

    void UpdateSubTarget_Editor(Transform tarTrans, string tarNodeName = "Bip01 Spine1")
    {
        if (tarTrans != null)
        {
            tragetTrans = tarTrans;
            targetId = -1;
            targetNodeName = tarNodeName;
            lastTargetPos = Vector3.zero;
        }
        else
        {
            Clear();
        }
    }

    void UpdateSubParticlesParams()
    {
        for (int i = 0; i < subParticles.Count; ++i)
        {
            if (targetId == -1)
            {
                subParticles[i].UpdateSubTarget_Editor(tragetTrans, targetNodeName);
            }
            else
            {
                subParticles[i].UpdateTraget(targetId, targetNodeName);
            }
            // State is applied after the target, so a child cleared by a missing anchor gets the
            // parent's state back.
            subParticles[i].UpdateState(state);
        }
    }

    void UpdateSubParticles()
    {
        for (int i = 0; i < subParticles.Count; ++i)
        {
            subParticles[i].UpdateAll();
        }
    }

    void UpdateAll()
    {
        if (state == RPDState.InActive)
        {
            UpdateParticle(false);
            return;
        }
        // hideParticle is true when an aim point was found.
        bool hideParticle = UpdateParticleParams();
        if (!hideParticle)
        {
            UpdateParticle(false);
            return;
        }
        if (state == RPDState.Active)
        {
            UpdateParticle(true);
        }
        else if (state == RPDState.WillDie || state == RPDState.WillDisappear)
        {
            UpdateParticle(true);
        }
        else if (state == RPDState.Dying || state == RPDState.Disappearing)
        {
            UpdateParticle(true);
        }
        else if (state == RPDState.Dead || state == RPDState.Disappeared)
        {
            UpdateParticle(false);
        }
        else
        {
            UpdateParticle(false);
        }
    }

    /// <summary>
    /// Play is called only when the system is stopped, so a running system is not restarted; while
    /// playing, the transform re-aims at realEnd every frame.
    /// </summary>
    void UpdateParticle(bool bActive)
    {
        if (bActive)
        {
            if (ParticleSys.isStopped)
            {
                ParticleSys.Play();
            }
            transform.LookAt(realEnd);
        }
        else
        {
            if (ParticleSys.isPlaying)
            {
                ParticleSys.Stop();
            }
        }
    }

    bool UpdateParticleParams()
    {
        // With an id, the anchor is looked up afresh every frame.
        if (targetId != -1)
        {
            tragetTrans = getTransformWithAnchorName(targetId, targetNodeName);
        }
        Vector3 tempTragetPos = Vector3.zero;
        if (tragetTrans != null && main)
        {
            tempTragetPos = tragetTrans.position;
        }
        else if (tragetTrans != null && !main)
        {
            // E.g. a child 2 units to the right of the main effect, with subOffsetScale 0.5, aims
            // 1 unit to the right of the target.
            tempTragetPos = tragetTrans.position + getSubTransformOffset() * Mathf.Clamp01(subOffsetScale);
        }
        else
        {
            tempTragetPos = lastTargetPos;
        }
        // An aim point exactly at the world origin counts as none, which stops the effect.
        if (tempTragetPos == Vector3.zero)
        {
            return false;
        }
        lastTargetPos = tempTragetPos;
        realEnd = tempTragetPos;
        return true;
    }


    Transform getTransformWithAnchorName(int id, string nodeName)
    {
        // An id with no cache entry gives null.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache != null)
        {
            return cache.CDataController.GetAnchorPoint(nodeName);
        }
        return null;
    }

    Vector3 getSubTransformOffset()
    {
        if (main)
        {
            return Vector3.zero;
        }
        Vector3 pos = this.transform.position;
        if (transform.parent != null)
        {
            // Looks for the nearest ancestor marked main; without one, the offset is zero.
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                var effect = t.GetComponent<RedirectParticleDirection>();
                if (effect != null && effect.main == true)
                {
                    return pos - effect.transform.position;
                }
            }
        }
        return Vector3.zero;
    }


}
