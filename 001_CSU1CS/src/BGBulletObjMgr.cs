/*
 * Keeps the battle's live bullets, plus bullets still waiting out a start delay. It draws
 * instances from a BulletInstPool and hands finished ones back to it. CreateBullet and
 * CreateBulletWithDelay fill the two lists. OnUpdate, called once per frame, first counts the
 * delays down and spawns those that expire, then updates every active bullet and recycles those
 * whose isActive went false. Reset and OnGameRestart replace the pool, so ids of newly built
 * bullets start again from 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGBulletObjMgr {
    BulletInstPool bulletPool = new BulletInstPool();

    /// <summary>
    /// Bullets handed out and not yet found inactive; an entry leaves the list only in OnUpdate or
    /// when the manager is reset or restarted.
    /// </summary>
    List<BulletInst> activeBulletArr = new List<BulletInst>();

    /// <summary>
    /// A queued creation; time holds the seconds left before CreateBullet runs with the stored type
    /// and conf.
    /// </summary>
    class BulletDelayCreate {
        public BULLET_TYPE type;
        public BulletConf conf;
        public float time;
    }
    List<BulletDelayCreate> delayCreateArr = new List<BulletDelayCreate>();

    public BGBulletObjMgr() {
    }

    public static BGBulletObjMgr GetInstance() {
        return U1G.s_bulletMgr;
    }

    public void CreateBullet(BULLET_TYPE type, BulletConf conf) {
        BulletInst inst = bulletPool.CreateBullet(type, conf);
        activeBulletArr.Add(inst);
    }

    /// <summary>
    /// Returns the first active ejection bullet fired by the caster's object.
    /// </summary>
    public BulletInst GetEjectionBullet(int casterNetID) {
        int instID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(casterNetID);
        for (int i = 0; i < activeBulletArr.Count; ++i) {
            if (activeBulletArr[i].bulletType == BULLET_TYPE.EJECTION && activeBulletArr[i].conf.atkerInstID == instID) {
                return activeBulletArr[i];
            }
        }
        return null;
    }

    /// <summary>
    /// A delay of zero or below creates the bullet at once; otherwise the request waits in
    /// delayCreateArr, so 0.25 at 60 fps is spawned on about the 15th OnUpdate.
    /// </summary>
    public void CreateBulletWithDelay(BULLET_TYPE type, BulletConf conf, float delay) {
        if (delay <= 0f) {
            CreateBullet(type, conf);
        } else {
            BulletDelayCreate info = new BulletDelayCreate();
            info.type = type;
            info.conf = conf;
            info.time = delay;

            delayCreateArr.Add(info);
        }
    }

    public void OnUpdate() {
        float delta = Time.deltaTime;

        // Walked backwards so RemoveAt does not skip the next entry; a bullet spawned here is
        // appended to activeBulletArr and so gets its first update later in this same call.
        for (int i = delayCreateArr.Count - 1; i >= 0; --i) {
            BulletDelayCreate info = delayCreateArr[i];
            info.time -= delta;
            if (info.time <= 0f) {
                CreateBullet(info.type, info.conf);
                delayCreateArr.RemoveAt(i);
            }
        }

        // Inactive bullets are not updated again; they go back to the pool's idle list for their
        // type.
        for (int i = activeBulletArr.Count - 1; i >= 0; --i) {
            if (activeBulletArr[i].isActive) {
                activeBulletArr[i].OnUpdate(delta);
            } else {
                bulletPool.RecycleBullet(activeBulletArr[i]);
                activeBulletArr.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Leaves queued delayed creations in place, unlike OnGameRestart.
    /// </summary>
    public void Reset() {
        bulletPool = new BulletInstPool();
        activeBulletArr.Clear();
    }

    public void OnGameRestart() {
        for (int i = activeBulletArr.Count - 1; i >= 0; --i) {
            bulletPool.RecycleBullet(activeBulletArr[i]);
            activeBulletArr.RemoveAt(i);
        }

        activeBulletArr.Clear();
        delayCreateArr.Clear();
        bulletPool = new BulletInstPool();
    }
}
