/*
 * Manages the drone objects of one unit. On awake it collects each child object that carries an
 * IBGCUDroneController and hides all of them. OnSpawnDroneToNumber clones the first drone until
 * there are enough, shows the first count of them spread around the unit, hides the rest and
 * records how many are active. The attack methods then send the active drones, in list order, to
 * their targets, each hit delayed by one more hitInterval than the last. OnDisable hides every
 * drone and zeroes the active count, so attacks send none until the next spawn.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drone part of a unit (function_comp DroneComp): the unit's prefab holds one drone (a child with
/// an IBGCUDroneController); OnSpawnDroneToNumber copies or hides drones to the count, each born
/// around the unit, and the attacks send them one after another (hitInterval apart) at targets.
/// </summary>
public class BGCUDroneController : BGCUCompElement
{
    /// <summary>
    /// Drone objects in collection order. Entries beyond activeCount stay in the list, hidden, for
    /// reuse, so the list only grows.
    /// </summary>
    List<GameObject> drones = new List<GameObject>();
    /// <summary>
    /// Number of leading entries of drones that are shown; the attack methods send only these.
    /// </summary>
    int activeCount = 0;

    public BGCUDroneController(BGCUCompCache compCache) : base(compCache) {}

    public override void OnAwake()
    {
        drones.Clear();
        MonoBehaviour[] comps = gameObject.GetComponentsInChildren<MonoBehaviour>(true);
        for (int i = 0; i < comps.Length; ++i)
        {
            // A child with several MonoBehaviours is visited once per component, so the Contains
            // check keeps its object from being added twice.
            if (comps[i] is IBGCUDroneController && !drones.Contains(comps[i].gameObject))
            {
                drones.Add(comps[i].gameObject);
            }
        }
        activeCount = 0;
        for (int i = 0; i < drones.Count; ++i)
        {
            drones[i].SetActive(false);
        }
    }

    /// <summary>
    /// Returns the first component on the object that implements the drone interface, or null if
    /// none does.
    /// </summary>
    static IBGCUDroneController GetDrone(GameObject drone)
    {
        MonoBehaviour[] comps = drone.GetComponents<MonoBehaviour>();
        for (int i = 0; i < comps.Length; ++i)
        {
            IBGCUDroneController ctrl = comps[i] as IBGCUDroneController;
            if (ctrl != null)
            {
                return ctrl;
            }
        }
        return null;
    }

    /// <summary>
    /// New drones are born on a circle of the unit's visual radius around it.
    /// </summary>
    public void OnSpawnDroneToNumber(int count)
    {
        // With no drone in the prefab there is nothing to clone or show.
        if (drones.Count == 0)
        {
            return;
        }
        while (drones.Count < count)
        {
            // Clones share the first drone's parent and start hidden, so the loop below treats
            // them as new and places them.
            GameObject copy = Object.Instantiate(drones[0], drones[0].transform.parent);
            copy.SetActive(false);
            drones.Add(copy);
        }
        // Falls back to a radius of 1 when there is no data controller, and to the unit's own
        // transform when there is no spine anchor.
        float radius = compCache.CDataController != null ? compCache.CDataController.visualRadius : 1f;
        Transform center = compCache.CDataController != null ? compCache.CDataController.GetAnchorPoint(DeathDisplayUtil.kUnitAnchor_Bip01Spine1) : null;
        if (center == null)
        {
            center = transform;
        }
        for (int i = 0; i < drones.Count; ++i)
        {
            bool active = i < count;
            // Only drones that were hidden get OnBorn; drones already shown keep their place.
            if (active && !drones[i].activeSelf)
            {
                drones[i].SetActive(true);
                // Angles split the circle by the new count. With count 4, drone 2 gets 180 degrees
                // and its offset is (0, 0, -radius). Drones already shown are not respaced.
                float angle = 360f * i / Mathf.Max(count, 1);
                Vector3 offset = Quaternion.Euler(0f, angle, 0f) * new Vector3(0f, 0f, radius);
                IBGCUDroneController ctrl = GetDrone(drones[i]);
                if (ctrl != null)
                {
                    ctrl.OnBorn(transform, center, offset);
                }
            }
            else if (!active && drones[i].activeSelf)
            {
                drones[i].SetActive(false);
            }
        }
        // A count of zero or below leaves no drone active, so the attack loops send none.
        activeCount = Mathf.Min(count, drones.Count);
    }

    void SendDrone(int idx, GameObject target, float hitDelay, float offset, string hitEfx, int quality, float hitLifeTime)
    {
        IBGCUDroneController ctrl = GetDrone(drones[idx]);
        if (ctrl == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(hitEfx))
        {
            int instanceID;
            // Each send creates a fresh hit effect, so every drone carries its own instance.
            GameObject efx = LuaUtil.CreateEffectByQuality(quality, hitEfx, -1f, out instanceID);
            if (efx != null)
            {
                // Shown by the drone where it hits.
                efx.SetActive(false);
                ctrl.SetHitEfx(efx, hitLifeTime);
            }
        }
        ctrl.HitTarget(target, hitDelay, offset);
    }

    public void OnAttackTarget(int targetID, float hitDelay, float hitInterval, float offset, string hitEfx, int quality, float hitLifeTime)
    {
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (target == null)
        {
            return;
        }
        for (int i = 0; i < activeCount; ++i)
        {
            // Drone i hits at hitDelay + i * hitInterval. With a delay of 0.5 and an interval of
            // 0.2, drones 0, 1 and 2 hit at 0.5, 0.7 and 0.9.
            SendDrone(i, target, hitDelay + i * hitInterval, offset, hitEfx, quality, hitLifeTime);
        }
    }

    /// <summary>
    /// Each drone takes the next of the unit's server-side multi targets, round again when there
    /// are more drones than targets.
    /// </summary>
    public void OnAttackMultiTarget(float hitDelay, float hitInterval, string hitEfx, int quality, float hitLifeTime)
    {
        if (compCache.CDataController == null)
        {
            return;
        }
        int[] targets = BattleLogicUtil.GetMultTargets(compCache.CDataController.netID);
        if (targets == null || targets.Length == 0)
        {
            return;
        }
        for (int i = 0; i < activeCount; ++i)
        {
            // With 3 drones and 2 targets, drones 0 and 2 take the first target and drone 1 takes
            // the second. A target with no cache is skipped and its drone is not sent. No offset
            // is used here.
            BGCUCompCache targetCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheByNetID(targets[i % targets.Length]);
            if (targetCache != null)
            {
                SendDrone(i, targetCache.gameObject, hitDelay + i * hitInterval, 0f, hitEfx, quality, hitLifeTime);
            }
        }
    }

    public override void OnDisable()
    {
        for (int i = 0; i < drones.Count; ++i)
        {
            // Skips entries whose object has been destroyed.
            if (drones[i] != null)
            {
                drones[i].SetActive(false);
            }
        }
        activeCount = 0;
    }
}
