/*
 * Maps Unity instance ids to game objects and to their component caches, and network ids to
 * instance ids, so other systems can reach a unit's parts by either id. Each frame OnUpdate queues
 * a thread task behind fence 1 and then updates every cache on the main thread. OnLateUpdate waits
 * on that fence before running the caches' late update, so in each frame it has to follow
 * OnUpdate. The task copies the cache list under a lock and calls OnThreadUpdate on the copy;
 * AddCompCache, RemoveObject and ClearObjs change the list under the same lock. RemoveObject tears
 * one cache down, and ClearObjs empties all maps on restart.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGObjectInstanceIDManager {


    /// <summary>
    /// deltaTime and timeSinceLevelLoad are written by OnUpdate just before the task is queued, so
    /// the task passes on that frame's values.
    /// </summary>
    private class ThreadTask : IGraphTask {
        public BGObjectInstanceIDManager Parent;
        public float deltaTime;
        public float timeSinceLevelLoad;
        public override void DoTask() {
            Parent.OnThreadUpdate(deltaTime, timeSinceLevelLoad);
        }
    }

    Dictionary<int, GameObject> GObjDict = new Dictionary<int, GameObject>();
    Dictionary<int, BGCUCompCache> CompCacheDict = new Dictionary<int, BGCUCompCache>();
    List<BGCUCompCache> CompCacheList = new List<BGCUCompCache>();
    /// <summary>
    /// Snapshot of CompCacheList, filled under the lock, so that the per-cache thread updates run
    /// without holding it.
    /// </summary>
    FastCopyList<BGCUCompCache> CompCacheListInSubThread = new FastCopyList<BGCUCompCache>();
    /// <summary>
    /// A net id maps to one instance id; a later AddNetIDObjIDMap for the same net id overwrites
    /// it.
    /// </summary>
    Dictionary<int, int> NetID2ObjID = new Dictionary<int, int>();

    ThreadTask mThreadTask = new ThreadTask();


    public BGObjectInstanceIDManager() {
        mThreadTask.Parent = this;
    }

    public static BGObjectInstanceIDManager GetInstance() {
        return U1G.s_objIDMgr;
    }

    /// <summary>
    /// Adding the same object a second time is ignored.
    /// </summary>
    public void AddObject(GameObject obj) {
        int objID = obj.GetInstanceID();
        if (!GObjDict.ContainsKey(objID)) {
            GObjDict.Add(objID, obj);
        }
    }
    /// <summary>
    /// Registering an object again replaces its old cache in both the map and the list; the new
    /// cache goes to the end of the list, which sets its update order.
    /// </summary>
    public void AddCompCache(GameObject obj, BGCUCompCache comp) {
        lock (CompCacheList) {
            int objID = obj.GetInstanceID();
            if (!CompCacheDict.ContainsKey(objID)) {
                CompCacheDict.Add(objID, comp);
                CompCacheList.Add(comp);
            } else {
                CompCacheList.Remove(CompCacheDict[objID]);
                CompCacheDict[objID] = comp;
                CompCacheList.Add(comp);
            }
        }
    }
    public void AddNetIDObjIDMap(GameObject obj, int netID) {
        int objID = obj.GetInstanceID();
        if (!NetID2ObjID.ContainsKey(netID)) {
            NetID2ObjID.Add(netID, objID);
        } else {
            NetID2ObjID[netID] = objID;
        }
    }

    /// <summary>
    /// Held under the list lock so the list does not change while the thread task copies it. The
    /// net id mapping is dropped through the cache's data controller, then the cache runs
    /// CustomOnDestroy and ClearAll before it leaves both collections.
    /// </summary>
    public void RemoveObject(Object obj) {
        lock (CompCacheList) {
            int oid = obj.GetInstanceID();
            GObjDict.Remove(oid);
            BGCUCompCache outComp = null;
            CompCacheDict.TryGetValue(oid, out outComp);
            if (outComp != null) {
                if (outComp.CDataController != null) {
                    NetID2ObjID.Remove(outComp.CDataController.netID);
                }
                outComp.CustomOnDestroy();
                outComp.ClearAll();
                CompCacheDict.Remove(oid);
                CompCacheList.Remove(outComp);
            }
        }
    }
    /// <summary>
    /// Two lookups: net id to instance id through NetID2ObjID, then instance id to cache.
    /// </summary>
    public BGCUCompCache GetCompCacheByNetID(int netID) {
        return GetCompCacheBy(GetInstIDByNetID(netID));
    }
    public GameObject GetObjectByInstanceID(int instanceID) {
        GameObject ret = null;
        GObjDict.TryGetValue(instanceID, out ret);
        return ret;
    }
    public int GetInstIDByNetID(int netID) {
        int ret = -1;
        NetID2ObjID.TryGetValue(netID, out ret);
        return ret;
    }
    public BGCUCompCache GetCompCacheBy(int instanceID) {
        BGCUCompCache ret = null;
        CompCacheDict.TryGetValue(instanceID, out ret);
        return ret;
    }
    /// <summary>
    /// Finds a cache only when the transform belongs to the very game object it was registered
    /// with; a child's transform gives null.
    /// </summary>
    public BGCUCompCache GetCompCacheBy(Transform tran) {
        BGCUCompCache ret = null;
        CompCacheDict.TryGetValue(tran.gameObject.GetInstanceID(), out ret);
        return ret;
    }
    public BGCUCompCache GetCompCacheBy(GameObject obj) {
        BGCUCompCache ret = null;
        CompCacheDict.TryGetValue(obj.GetInstanceID(), out ret);
        return ret;
    }
    public void ClearObjs() {
        // Unlike RemoveObject, this does not call CustomOnDestroy.
        foreach (KeyValuePair<int, BGCUCompCache> kvPair in CompCacheDict) {
            kvPair.Value.ClearAll();
        }

        lock (CompCacheList) {
            CompCacheList.Clear();
        }
        CompCacheDict.Clear();
        GObjDict.Clear();
        NetID2ObjID.Clear();
    }

    public void OnGameRestart() {
        ClearObjs();
    }

    /// <summary>
    /// The values captured here are the ones the task passes to every cache's OnThreadUpdate this
    /// frame.
    /// </summary>
    public void OnUpdate() {
        mThreadTask.deltaTime = Time.deltaTime;
        mThreadTask.timeSinceLevelLoad = Time.timeSinceLevelLoad;
        U1G.U1TaskGraphMgr.AddTaskWithFence(1, mThreadTask);
        for (int i = 0; i < CompCacheList.Count; i++) {
            CompCacheList[i].OnUpdate();
        }
    }

    /// <summary>
    /// Waits on fence 1, the fence the task was queued with in OnUpdate, before any late update
    /// runs.
    /// </summary>
    public void OnLateUpdate() {
        U1G.U1TaskGraphMgr.WaitForFence(1);
        for (int i = 0; i < CompCacheList.Count; i++) {
            CompCacheList[i].OnLateUpdate();
        }
    }

    /// <summary>
    /// Runs in the task, copying under the same lock that guards every edit of CompCacheList, then
    /// iterating the copy outside the lock.
    /// </summary>
    void OnThreadUpdate(float deltaTime, float timeSinceLevelLoad) {
        lock (CompCacheList) {
            CompCacheListInSubThread.CopyFrom(CompCacheList);
        }
        for (int i = 0; i < CompCacheListInSubThread.Count; i++) {
            CompCacheListInSubThread[i].OnThreadUpdate(deltaTime, timeSinceLevelLoad);
        }
    }

}
