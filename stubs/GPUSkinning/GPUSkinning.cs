// Stand-in of the GPU skinning animator (namespace GPUSkinning): no mesh is skinned; the animator keeps its parameters,
// its current state and clip, and its play time advances by the frame time.
using System.Collections.Generic;
using UnityEngine;

namespace GPUSkinning
{
    public class GPUSkinning_AnimatorState
    {
        public string name;
        public int nameHash;
    }

    public class GPUSkinning_Animation
    {
        public string name;
        public float length;
    }

    /// <summary>
    /// Parameters by hash (Animator.StringToHash), triggers reset after use, and the state played.
    /// </summary>
    public class GPUSkinning_Animator
    {
        private readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        private readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        private readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        private readonly HashSet<int> m_Triggers = new HashSet<int>();
        private readonly Dictionary<int, GPUSkinning_Animation> m_Animations = new Dictionary<int, GPUSkinning_Animation>();
        private object m_DataController;
        private float m_LastThreadTime = -1f;

        public GPUSkinning_AnimatorState currentState;
        public GPUSkinning_Animation currentAnimation;
        public float speed = 1f;
        public float playTime;

        public int GetHash(string name)
        {
            return Animator.StringToHash(name);
        }

        public void SetFloat(string name, float value) { SetFloat(GetHash(name), value); }
        public void SetFloat(int id, float value) { m_Floats[id] = value; }
        public float GetFloat(string name) { return GetFloat(GetHash(name)); }
        public float GetFloat(int id) { float v; return m_Floats.TryGetValue(id, out v) ? v : 0f; }
        public void SetInteger(string name, int value) { SetInteger(GetHash(name), value); }
        public void SetInteger(int id, int value) { m_Ints[id] = value; }
        public int GetInteger(int id) { int v; return m_Ints.TryGetValue(id, out v) ? v : 0; }
        public void SetBool(string name, bool value) { SetBool(GetHash(name), value); }
        public void SetBool(int id, bool value) { m_Bools[id] = value; }
        public bool GetBool(int id) { bool v; return m_Bools.TryGetValue(id, out v) && v; }
        public void SetTrigger(string name) { SetTrigger(GetHash(name)); }
        public void SetTrigger(int id) { m_Triggers.Add(id); }
        public void ResetTrigger(string name) { m_Triggers.Remove(GetHash(name)); }
        public void ResetAllTrigger() { m_Triggers.Clear(); }
        public bool IsTriggerSet(int id) { return m_Triggers.Contains(id); }

        /// <summary>
        /// Gives a state the length of its clip, so that the state's clip is known when it plays.
        /// </summary>
        public void AddAnimation(string stateName, float length)
        {
            GPUSkinning_Animation anim = new GPUSkinning_Animation();
            anim.name = stateName;
            anim.length = length;
            m_Animations[GetHash(stateName)] = anim;
        }

        public void PlayState(string stateName)
        {
            int hash = GetHash(stateName);
            currentState = new GPUSkinning_AnimatorState();
            currentState.name = stateName;
            currentState.nameHash = hash;
            GPUSkinning_Animation anim;
            currentAnimation = m_Animations.TryGetValue(hash, out anim) ? anim : null;
            playTime = 0f;
        }

        /// <summary>
        /// Plays the current state again from the normalized time given.
        /// </summary>
        public void RePlayFrom(float normalizedTime)
        {
            playTime = currentAnimation != null ? currentAnimation.length * normalizedTime : 0f;
        }

        public void SetDataController(object dataController)
        {
            m_DataController = dataController;
        }

        public void OnLateUpdate()
        {
        }

        public void OnThreadUpdate(float time)
        {
            if (m_LastThreadTime >= 0f)
                playTime += (time - m_LastThreadTime) * speed;
            m_LastThreadTime = time;
        }
    }

    public class GPUSkinning_Com : MonoBehaviour
    {
        private GPUSkinning_Animator m_Animator = new GPUSkinning_Animator();

        public GPUSkinning_Animator GetAnimator()
        {
            return m_Animator;
        }

        public void OnReset()
        {
            m_Animator.ResetAllTrigger();
            m_Animator.speed = 1f;
            m_Animator.RePlayFrom(0f);
        }
    }
}

// Global as the game calls it without the namespace.
public static class GPUSkinning_GlobalMgr
{
    /// <summary>
    /// Whether the device takes the animation texture format; there is no GPU skinning here, so the
    /// game takes its unbaked (Animator) units.
    /// </summary>
    public static bool TestTextureFormat()
    {
        return false;
    }

    public static void ClearCache()
    {
    }
}
