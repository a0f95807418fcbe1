/*
 * Keeps one small-map icon per net id, each following a world transform. SetPrefabPath stores the
 * icon prefab base paths, InitBaseSpaceInfo fixes the world-to-map offset and scale, and
 * AddMapItem, ChangeUnitMapItemByTeamIdx and DeleteMapItem create, swap and return pooled icons in
 * the items dictionary. Place converts a target's world x and z into the icon's local x and y;
 * LateUpdate repeats this for every item each frame. Release returns all icons to the pool.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The small map: one icon per unit or building (by net id), made from the icon prefab of its
/// team and kept at its target's place on the map. InitBaseSpaceInfo maps the battle area
/// (x, z between worldMin and worldMax) onto a mapWidth x mapHeight area from mapOrigin.
/// </summary>
public class UISmallMapLogic : WELLANOMonoBehaviour
{
    /// <summary>
    /// An entry may exist without an icon (no prefab for its team) or without a target; Place then
    /// skips it.
    /// </summary>
    class MapItem
    {
        public GameObject icon;
        public Transform target;
        public bool isUnit;
        public int teamIdx;
    }

    // Icon prefab paths by team index (1..prefabLen): path + teamIdx.
    string unitPrefabPath = string.Empty;
    string buildingPrefabPath = string.Empty;
    /// <summary>
    /// The highest valid team index; CreateIcon rejects team indices above it.
    /// </summary>
    int unitPrefabLen = 0;
    int buildingPrefabLen = 0;

    Vector3 worldMin = Vector3.zero;
    Vector3 mapOrigin = Vector3.zero;
    float scale = 1f;

    Dictionary<int, MapItem> items = new Dictionary<int, MapItem>();

    public void SetPrefabPath(bool isUnitPrefabPath, int prefabLen, string path)
    {
        if (isUnitPrefabPath)
        {
            unitPrefabPath = path;
            unitPrefabLen = prefabLen;
        }
        else
        {
            buildingPrefabPath = path;
            buildingPrefabLen = prefabLen;
        }
    }

    /// <summary>
    /// Returns the map units per world unit (the smaller of the two axes, so the area fits).
    /// </summary>
    public float InitBaseSpaceInfo(Vector3 _worldMin, Vector3 _mapOrigin, Vector3 _worldMax, float mapWidth, float mapHeight)
    {
        worldMin = _worldMin;
        mapOrigin = _mapOrigin;
        float w = Mathf.Abs(_worldMax.x - _worldMin.x);
        float h = Mathf.Abs(_worldMax.z - _worldMin.z);
        // A zero extent falls back to 1. Example: a world 200 wide and 100 deep on a 400 × 100 map
        // gives sx 2 and sz 1, so the scale is 1 and the map's width is not filled.
        float sx = w > 0f ? mapWidth / w : 1f;
        float sz = h > 0f ? mapHeight / h : 1f;
        scale = Mathf.Min(sx, sz);
        return scale;
    }

    GameObject CreateIcon(bool isUnit, int teamIdx)
    {
        string path = isUnit ? unitPrefabPath : buildingPrefabPath;
        int len = isUnit ? unitPrefabLen : buildingPrefabLen;
        // With prefabLen 2, team 3 (or team 0) gets no icon; the item is still stored.
        if (string.IsNullOrEmpty(path) || teamIdx < 1 || teamIdx > len)
        {
            return null;
        }
        // The team index is appended to the base path: base path P and team 2 load P2.
        GameObject icon = BGObjectPoolManager.Instance.InstantiateGameObject(path + teamIdx, BGPoolEntry.ResType.RT_UI);
        if (icon != null)
        {
            // false keeps the prefab's local values under the map.
            icon.transform.SetParent(transform, false);
        }
        return icon;
    }

    public void AddMapItem(int netid, GameObject target, bool isUnit, int teamIdx)
    {
        // Adding an id that already exists first returns its old icon, so each id has at most one
        // icon.
        DeleteMapItem(netid);
        MapItem item = new MapItem();
        item.target = target == null ? null : target.transform;
        item.isUnit = isUnit;
        item.teamIdx = teamIdx;
        item.icon = CreateIcon(isUnit, teamIdx);
        items[netid] = item;
        Place(item);
    }

    public void AppearMapItem(int netid, bool appear)
    {
        MapItem item;
        if (items.TryGetValue(netid, out item) && item.icon != null)
        {
            item.icon.SetActive(appear);
        }
    }

    public void DeleteMapItem(int netid)
    {
        MapItem item;
        if (items.TryGetValue(netid, out item))
        {
            if (item.icon != null)
            {
                BGObjectPoolManager.Instance.Destroy(item.icon);
            }
            items.Remove(netid);
        }
    }

    public void ChangeUnitMapItemByTeamIdx(int netid, int teamIdx)
    {
        MapItem item;
        if (!items.TryGetValue(netid, out item) || item.teamIdx == teamIdx)
        {
            return;
        }
        // The new icon takes over the old icon's visibility; an item with no icon counts as
        // visible.
        bool active = item.icon == null || item.icon.activeSelf;
        if (item.icon != null)
        {
            BGObjectPoolManager.Instance.Destroy(item.icon);
        }
        item.teamIdx = teamIdx;
        item.icon = CreateIcon(item.isUnit, teamIdx);
        if (item.icon != null)
        {
            item.icon.SetActive(active);
        }
        Place(item);
    }

    public Transform GetTransformByNetID(int netID)
    {
        MapItem item;
        if (items.TryGetValue(netID, out item) && item.icon != null)
        {
            return item.icon.transform;
        }
        return null;
    }

    /// <summary>
    /// Removes every icon; isReleaseManager also forgets the prefab paths.
    /// </summary>
    public void Release(bool isReleaseManager)
    {
        // The keys are copied first because DeleteMapItem removes entries from the dictionary
        // being walked.
        List<int> ids = new List<int>(items.Keys);
        for (int i = 0; i < ids.Count; ++i)
        {
            DeleteMapItem(ids[i]);
        }
        if (isReleaseManager)
        {
            unitPrefabPath = buildingPrefabPath = string.Empty;
            unitPrefabLen = buildingPrefabLen = 0;
        }
    }

    void Place(MapItem item)
    {
        if (item.icon == null || item.target == null)
        {
            return;
        }
        Vector3 p = item.target.position;
        // World x maps to map x and world z to map y. Example: worldMin (0, 0, 0), scale 2, target
        // at (10, 5, 20) and origin (−100, −100, 0) give (−80, −60, 0).
        item.icon.transform.localPosition = mapOrigin + new Vector3((p.x - worldMin.x) * scale, (p.z - worldMin.z) * scale, 0f);
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame, so icons follow where targets were moved
    /// that frame.
    /// </summary>
    void LateUpdate()
    {
        foreach (MapItem item in items.Values)
        {
            Place(item);
        }
    }
}
