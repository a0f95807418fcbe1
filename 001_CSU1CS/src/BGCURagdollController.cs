/*
 * Switches a unit between animation-driven motion and a physics ragdoll built from the Rigidbody
 * components in its children. CacheComps collects those bodies with their colliders and character
 * joints. DisableRigidbody makes them kinematic, turns colliders off and turns Animation/Animator
 * on; EnableRigidbody reverses this. On platforms other than "win", the bodies, colliders and
 * joints are destroyed instead and the cache's CRagdollCtrl is cleared. An explosion received
 * while the ragdoll is off is stored and replayed if OnRagdollOn follows within deathDelayTolerant
 * seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGCURagdollController : BGCUCompElement
{
    /// <summary>
    /// One pending explosion's parameters plus the level time it arrived, kept for a delayed
    /// replay.
    /// </summary>
    private class ExplosionInfo
    {
        public float force;
        public Vector3 explosionPoint;
        public float radius;
        public float upwardsModifier;
        public float time = 0.0f;
    }


    private BGCUDataController dataCtrl;

    public List< Rigidbody > subRigidbodys = new List< Rigidbody >();

    private List< CharacterJoint > subCharJoints = new List<CharacterJoint>();

    private List< Collider > subColliders = new List<Collider>();

    Animation animation;
    Animator animator;

    /// <summary>
    /// When true, Init turns the ragdoll off, so the unit starts under animation control.
    /// </summary>
    public bool autoDiableRagdoll = true;
    /// <summary>
    /// EnableRigidbody sets this and DisableRigidbody clears it; OnExplosion uses it to decide
    /// between applying and storing.
    /// </summary>
    bool enableRagdoll = true;

    /// <summary>
    /// Copied onto every cached Rigidbody by CacheComps, so a change takes effect at the next Init.
    /// </summary>
    public float angularDrag;
    public float drag;

    private Collider unitCollider;

    private ExplosionInfo expInfo;
    /// <summary>
    /// An explosion at 10.0 s is replayed if the ragdoll turns on at 10.2 s, but not at 10.4 s.
    /// </summary>
    private float deathDelayTolerant = 0.3f;
    public bool enablePhysics = true;

    // Use this for initialization

    public BGCURagdollController(BGCUCompCache compCache):base(compCache)
    {
        animation = compCache.CAnimation;
        animator = compCache.CAnimator;
        dataCtrl = compCache.CDataController;
        Init();
    }

    Collider UnitCollider
    {
        get{
            // Looked up on the unit's own GameObject and cached; Unity's null check makes it look
            // up again if the component was destroyed.
            if(unitCollider == null){
                unitCollider = gameObject.GetComponent<Collider>();
            }
            return unitCollider;
        }
    }

    void Init()
    {
        // This check can only clear enablePhysics, never set it.
        if (LuaUtil.GetPlatform() != "win")
        {
            enablePhysics = false;
        }
        CacheComps();
        if (autoDiableRagdoll)
        {
            DisableRigidbody();
        }
        if (!enablePhysics)
        {
            // Removes this controller from the cache when physics is off.
            compCache.CRagdollCtrl = null;
        }
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public override void OnEnable()
    {
        // Init runs again on every enable; CacheComps fills the lists anew each time.
        Init();
        // Turns the main collider back on after OnExplosion turned it off.
        if (UnitCollider)
        {
            UnitCollider.enabled = true;
        }
    }

    public override void OnDisable()
    {
        DisableRigidbody();
    }

    [NoToLua]
    public void CacheComps()
    {
        Rigidbody[] rigidbodys = gameObject.GetComponentsInChildren<Rigidbody>();
        subRigidbodys.Clear();
        subColliders.Clear();
        subCharJoints.Clear();

        // Runs over the bodies in reverse order. Each one is either destroyed along with its
        // collider and joint, or recorded with its drag and joint settings applied.
        for (int i = rigidbodys.Length - 1; i >= 0; --i)
        {
            if (!enablePhysics)
            {
                Collider collider = rigidbodys[i].GetComponent<Collider>();
                if (collider != null)
                {
                    GameObject.Destroy(collider);
                }

                CharacterJoint charJoint = rigidbodys[i].GetComponent<CharacterJoint>();
                if (charJoint != null)
                {
                    GameObject.Destroy(charJoint);
                }

                GameObject.Destroy(rigidbodys[i]);
            }
            else
            {
                subRigidbodys.Add(rigidbodys[i]);
                rigidbodys[i].angularDrag = angularDrag;
                rigidbodys[i].drag = drag;
                Collider collider = rigidbodys[i].GetComponent<Collider>();
                if (collider != null)
                {
                    subColliders.Add(collider);
                }
                CharacterJoint charJoint = rigidbodys[i].GetComponent<CharacterJoint>();
                if (charJoint != null)
                {
                    subCharJoints.Add(charJoint);
                    charJoint.enablePreprocessing = false;
                    charJoint.enableProjection = true;
                }
            }
        }
    }

    [NoToLua]
    public void OnExplosion(float force, Vector3 explosionPoint, float radius, float upwardsModifier)
    {
        // While the ragdoll is off only the latest explosion is kept; a later call overwrites it.
        if (!enableRagdoll)
        {
            expInfo = new ExplosionInfo();
            expInfo.force = force;
            expInfo.explosionPoint = explosionPoint;
            expInfo.radius = radius;
            expInfo.upwardsModifier = upwardsModifier;
            expInfo.time = Time.timeSinceLevelLoad;
            return;
        }
        for (int i = 0; i < subRigidbodys.Count; ++i)
        {
            // Impulse mode applies the full force at once to each cached body.
            subRigidbodys[i].AddExplosionForce(force, explosionPoint, radius, upwardsModifier, ForceMode.Impulse);
        }
        if (UnitCollider)
        {
            // The main collider stays off until OnEnable turns it back on.
            UnitCollider.enabled = false;
        }
    }

    [NoToLua]
    public void OnRagdollOn()
    {
        EnableRigidbody();
        // EnableRigidbody has already set enableRagdoll, so the replayed OnExplosion applies force
        // instead of storing it again.
        if (null != expInfo && 
            Time.timeSinceLevelLoad - expInfo.time < deathDelayTolerant)
        {
            OnExplosion(expInfo.force, expInfo.explosionPoint, expInfo.radius, expInfo.upwardsModifier);
            expInfo = null;
        }
    }

    [NoToLua]
    public void OnRagdollOff()
    {
        DisableRigidbody();
    }

    [NoToLua]
    public void EnableRigidbody()
    {
        for (int i = 0; i < subRigidbodys.Count; ++i)
        {
            // Cached components may have been destroyed since CacheComps ran, so null entries are
            // skipped.
            if (subRigidbodys[i] == null)
                continue;
            subRigidbodys[i].isKinematic = false;
            subRigidbodys[i].detectCollisions = true;
        }
        for (int i = 0; i < subColliders.Count; ++i)
        {
            if (subColliders[i] == null)
                continue;
            subColliders[i].enabled = true;
        }
        if (animation != null)
        {
            animation.enabled = false;
        }
        if (animator != null)
        {
            animator.enabled = false;
        }
        enableRagdoll = true;
    }

    [NoToLua]
    public void DisableRigidbody()
    {
        for (int i = 0; i < subRigidbodys.Count; ++i)
        {
            if (subRigidbodys[i] == null)
                continue;
            subRigidbodys[i].isKinematic = true;
            subRigidbodys[i].detectCollisions = false;
            // Zeroing the velocities stops a later EnableRigidbody from resuming the old motion.
            subRigidbodys[i].velocity = Vector3.zero;
            subRigidbodys[i].angularVelocity = Vector3.zero;
        }
        for (int i = 0; i < subColliders.Count; ++i)
        {
            if (subColliders[i] == null)
                continue;
            subColliders[i].enabled = false;
        }
        if (animation != null)
        {
            animation.enabled = true;
        }
        if (animator != null)
        {
            animator.enabled = true;
        }
        enableRagdoll = false;
    }

    public override void OnAwake()
    {
    }

    public override void OnStart()
    {
    }

    public override void OnUpdate()
    {
    }
}
