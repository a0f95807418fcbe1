// Stand-in for Unity's Animator, legacy Animation and clips: parameters, states and times are kept; no pose is computed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }

    public partial class AnimationClip : Object
    {
        public float length;
        public float frameRate = 30f;
        public WrapMode wrapMode;
    }

    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public partial class AnimatorControllerParameter
    {
        public string name;
        public AnimatorControllerParameterType type;

        public int nameHash { get { return Animator.StringToHash(name); } }
    }

    public partial struct AnimatorStateInfo
    {
        public int fullPathHash;
        public int shortNameHash;
        public int tagHash;
        public float normalizedTime;
        public float length;
        public float speed;
        public bool loop;

        public int nameHash { get { return shortNameHash; } }

        public bool IsName(string name)
        {
            int h = Animator.StringToHash(name);
            return h == shortNameHash || h == fullPathHash;
        }

        public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
    }

    public partial class Animator : Behaviour
    {
        static readonly uint[] s_Crc = MakeCrcTable();

        // Kept in lists of structs so that a cloned animator gets its own values.
        partial struct ParamSlot
        {
            public string name;
            public int hash;
            public AnimatorControllerParameterType type;
            public float value;
        }

        List<ParamSlot> m_Params = new List<ParamSlot>();
        List<float> m_LayerWeights = new List<float> { 1f };
        RuntimeAnimatorController m_Controller;
        int m_StateHash;
        int m_FullPathHash;
        float m_StateTime;
        float m_StateLength = 1f;
        float m_LastTime = -1f;

        public float speed = 1f;
        public bool applyRootMotion;
        public AnimatorCullingMode cullingMode;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set { m_Controller = value; Rebind(); }
        }

        public bool isInitialized { get { return m_Controller != null; } }

        // The parameters set so far, in the order first set.
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                var arr = new AnimatorControllerParameter[m_Params.Count];
                for (int i = 0; i < arr.Length; i++)
                    arr[i] = new AnimatorControllerParameter { name = m_Params[i].name, type = m_Params[i].type };
                return arr;
            }
        }

        // Unity's hash: CRC-32 of the UTF-8 name.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
                crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return (int)(crc ^ 0xFFFFFFFFu);
        }

        static uint[] MakeCrcTable()
        {
            var t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        int Find(int hash)
        {
            for (int i = 0; i < m_Params.Count; i++)
                if (m_Params[i].hash == hash) return i;
            return -1;
        }

        /// <summary>
        /// Any name or hash gets a slot the first time it is set, whether or not the controller
        /// defines it, unlike Unity, which only writes parameters its controller holds and warns
        /// about others; a new controller here keeps the old slots, and Rebind only zeroes them.
        /// </summary>
        void Set(string name, int hash, AnimatorControllerParameterType type, float value)
        {
            int i = Find(hash);
            if (i < 0)
            {
                m_Params.Add(new ParamSlot { name = name ?? hash.ToString(), hash = hash, type = type, value = value });
                return;
            }
            ParamSlot p = m_Params[i];
            p.value = value;
            m_Params[i] = p;
        }

        float Get(int hash)
        {
            int i = Find(hash);
            return i >= 0 ? m_Params[i].value : 0f;
        }

        public void SetFloat(string name, float value) { Set(name, StringToHash(name), AnimatorControllerParameterType.Float, value); }
        public void SetFloat(int id, float value) { Set(null, id, AnimatorControllerParameterType.Float, value); }
        public void SetInteger(string name, int value) { Set(name, StringToHash(name), AnimatorControllerParameterType.Int, value); }
        public void SetInteger(int id, int value) { Set(null, id, AnimatorControllerParameterType.Int, value); }
        public void SetBool(string name, bool value) { Set(name, StringToHash(name), AnimatorControllerParameterType.Bool, value ? 1f : 0f); }
        public void SetBool(int id, bool value) { Set(null, id, AnimatorControllerParameterType.Bool, value ? 1f : 0f); }
        /// <summary>
        /// The trigger stays at 1 until ResetTrigger or Rebind, because no transition ever consumes
        /// it, unlike Unity, where a transition that fires on a trigger resets it.
        /// </summary>
        public void SetTrigger(string name) { Set(name, StringToHash(name), AnimatorControllerParameterType.Trigger, 1f); }
        public void SetTrigger(int id) { Set(null, id, AnimatorControllerParameterType.Trigger, 1f); }
        public void ResetTrigger(string name) { Set(name, StringToHash(name), AnimatorControllerParameterType.Trigger, 0f); }
        public void ResetTrigger(int id) { Set(null, id, AnimatorControllerParameterType.Trigger, 0f); }

        public float GetFloat(string name) { return Get(StringToHash(name)); }
        public float GetFloat(int id) { return Get(id); }
        public int GetInteger(string name) { return (int)Get(StringToHash(name)); }
        public int GetInteger(int id) { return (int)Get(id); }
        public bool GetBool(string name) { return Get(StringToHash(name)) != 0f; }
        public bool GetBool(int id) { return Get(id) != 0f; }

        public void SetLayerWeight(int layerIndex, float weight)
        {
            while (m_LayerWeights.Count <= layerIndex) m_LayerWeights.Add(0f);
            m_LayerWeights[layerIndex] = weight;
        }

        // Back to the defaults: parameters zeroed, no state playing.
        public void Rebind()
        {
            for (int i = 0; i < m_Params.Count; i++)
            {
                ParamSlot p = m_Params[i];
                p.value = 0f;
                m_Params[i] = p;
            }
            m_StateHash = 0;
            m_FullPathHash = 0;
            m_StateTime = 0f;
            m_LastTime = -1f;
        }

        // A name may be short ("Run") or a full path ("Base Layer.Run").
        public void Play(string stateName) { Play(stateName, -1, 0f); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            string shortName = stateName.Substring(stateName.LastIndexOf('.') + 1);
            Play(StringToHash(shortName), layer, normalizedTime);
            m_FullPathHash = StringToHash(stateName.IndexOf('.') >= 0 ? stateName : "Base Layer." + stateName);
        }

        /// <summary>
        /// The layer argument is ignored, and the animator keeps a single current state, where
        /// Unity plays the state on the given layer.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_StateHash = stateNameHash;
            m_FullPathHash = stateNameHash;
            m_StateLength = ClipLength(stateNameHash);
            m_StateTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime * m_StateLength;
            m_LastTime = Time.time;
        }

        /// <summary>
        /// The transition duration is ignored, and the state starts at once from time 0, where
        /// Unity blends into it from the current state over that duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) { Play(stateName, -1, 0f); }

        // A state's length is its clip's, when the controller has a clip of that name.
        float ClipLength(int stateHash)
        {
            if (m_Controller != null)
                foreach (var clip in m_Controller.animationClips)
                    if (clip != null && StringToHash(clip.name) == stateHash && clip.length > 0f)
                        return clip.length;
            return 1f;
        }

        /// <summary>
        /// Only the state time moves, by deltaTime times speed, and no transition is ever taken, so
        /// the state changes only through Play or CrossFade, unlike Unity's Animator.Update.
        /// </summary>
        public void Update(float deltaTime)
        {
            m_StateTime += deltaTime * speed;
        }

        // Time moves on with Time.time while the animator is enabled and active.
        void Advance()
        {
            float now = Time.time;
            if (m_LastTime >= 0f && isActiveAndEnabled)
                Update(now - m_LastTime);
            m_LastTime = now;
        }

        /// <summary>
        /// The layer index is ignored, and every layer reports the one state last played; tagHash
        /// stays 0 and loop false, where Unity fills them from the state playing on that layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            return new AnimatorStateInfo
            {
                fullPathHash = m_FullPathHash,
                shortNameHash = m_StateHash,
                normalizedTime = m_StateTime / m_StateLength,
                length = m_StateLength,
                speed = speed
            };
        }
    }

    // A view on one state of an Animation; the values live in the component, so a cloned component has its own.
    public partial class AnimationState
    {
        readonly Animation m_Owner;
        readonly int m_Index;

        internal AnimationState(Animation owner, int index)
        {
            m_Owner = owner;
            m_Index = index;
        }

        Animation.StateData Data { get { return m_Owner.m_States[m_Index]; } }

        void Change(System.Func<Animation.StateData, Animation.StateData> edit)
        {
            m_Owner.m_States[m_Index] = edit(m_Owner.m_States[m_Index]);
        }

        public string name { get { return Data.name; } }
        public AnimationClip clip { get { return Data.clip; } }
        public float length { get { return Data.clip != null ? Data.clip.length : 0f; } }
        public float time { get { return Data.time; } set { Change(d => { d.time = value; return d; }); } }
        public float speed { get { return Data.speed; } set { Change(d => { d.speed = value; return d; }); } }
        public float weight { get { return Data.weight; } set { Change(d => { d.weight = value; return d; }); } }
        public bool enabled { get { return Data.enabled; } set { Change(d => { d.enabled = value; return d; }); } }
        public WrapMode wrapMode { get { return Data.wrapMode; } set { Change(d => { d.wrapMode = value; return d; }); } }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }

        public static implicit operator bool(AnimationState exists) { return (object)exists != null; }
    }

    public partial class Animation : Behaviour, IEnumerable
    {
        internal partial struct StateData
        {
            public string name;
            public AnimationClip clip;
            public float time;
            public float speed;
            public float weight;
            public bool enabled;
            public WrapMode wrapMode;
        }

        internal List<StateData> m_States = new List<StateData>();

        public AnimationClip clip;
        public WrapMode wrapMode;

        int IndexOf(string name)
        {
            for (int i = 0; i < m_States.Count; i++)
                if (m_States[i].name == name) return i;
            return -1;
        }

        public AnimationState this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i >= 0 ? new AnimationState(this, i) : null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (var s in m_States)
                    if (s.enabled) return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            int i = IndexOf(name);
            return i >= 0 && m_States[i].enabled;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            var data = new StateData { name = newName, clip = clip, speed = 1f, wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : wrapMode };
            int i = IndexOf(newName);
            if (i >= 0) m_States[i] = data;
            else m_States.Add(data);
        }

        public AnimationClip GetClip(string name)
        {
            int i = IndexOf(name);
            return i >= 0 ? m_States[i].clip : null;
        }

        public bool Play() { return clip != null && Play(clip.name); }

        // Starts the state from its beginning and stops the others.
        public bool Play(string animation)
        {
            int target = IndexOf(animation);
            if (target < 0) return false;
            for (int i = 0; i < m_States.Count; i++)
            {
                StateData d = m_States[i];
                d.enabled = i == target;
                d.weight = i == target ? 1f : 0f;
                if (i == target) d.time = 0f;
                m_States[i] = d;
            }
            return true;
        }

        /// <summary>
        /// The fade length is ignored in both overloads: the target jumps to weight 1 and every
        /// other state to 0 at once, where Unity fades the weights over the fade length.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        // Time does not run here, so a state queued behind a playing one never starts; an idle component plays it at once.
        public AnimationState PlayQueued(string animation)
        {
            if (!isPlaying) Play(animation);
            return this[animation];
        }

        public void Stop()
        {
            for (int i = 0; i < m_States.Count; i++) StopAt(i);
        }

        public void Stop(string name)
        {
            int i = IndexOf(name);
            if (i >= 0) StopAt(i);
        }

        void StopAt(int i)
        {
            StateData d = m_States[i];
            d.enabled = false;
            d.time = 0f;
            m_States[i] = d;
        }

        /// <summary>
        /// The empty body writes no pose, where Unity's Sample applies the current state of the
        /// enabled animations to the object.
        /// </summary>
        public void Sample() { }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_States.Count; i++)
                yield return new AnimationState(this, i);
        }
    }
}
