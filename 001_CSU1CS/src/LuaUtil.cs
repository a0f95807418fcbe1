/*
 * A static helper class that lets scripting code drive Unity objects and game systems through
 * plain arguments such as numbers, strings, GameObjects and Transforms. Most methods forward to a
 * Unity API or to a game manager singleton: the object pool, the resource cache, audio,
 * performance control, scene info loading and the bullet manager. Many of them take ints and cast
 * them to enums, and they return ints or strings where the Unity call returns an enum. The class
 * itself holds only three static values: the race ID and game type, set together, and a restart
 * flag set by ApplicationRestart. Several effect helpers go through GetEffectController, which
 * adds a BaseEffectController to an object that lacks one, so calling them changes the object's
 * components.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class LuaUtil
{
    #region Gameobject
    // 得到Gameobject 位置
    public static Vector3 GObjGetPosition(GameObject go)
    {
        // Returns the local position, which is relative to the parent. For a root object this is
        // the same as the world position.
        return go.transform.localPosition;
    }

    // 获得配置
    public static WELLANO.GameInitConfig.WellanoConf GetWellanoConf()
    {
        return GSEG.GameInitConfig.wellanoConf;
    }

    // 获得渠道
    public static string GetGameChannel()
    {
        return U1G.WELLANOGameInit.GetGameChannel();
    }

    public static bool NeedUseCSharpUpgradeLogic()
    {
        // True on mobile players and also on tvOS. Every other platform, including desktop players
        // and the editor, gets false.
        return Application.isMobilePlatform || Application.platform == RuntimePlatform.tvOS;
    }

    // 得到Gameobject X坐标
    public static float GObjGetX(GameObject go)
    {
        return go.transform.localPosition.x;
    }
    //获得网络状态 无网络=0 移动网络=1 wifi=2
    public static int GetNetWorkReachAbility()
    {
        return (int)Application.internetReachability;
    }

    public static void GSMarkLayoutForRebuild(RectTransform tr)
    {
        // Only marks the layout as dirty. Unity rebuilds it during the next layout pass, so sizes
        // read straight after this call may still hold their old values.
        LayoutRebuilder.MarkLayoutForRebuild(tr);
    }

    // 设置Gameobject 位置
    public static void GObjSetPosition(GameObject go, float x, float y, float z)
    {
        // A root object has no parent, so its world position is set. Otherwise the coordinates are
        // taken relative to the parent. For a root object the two give the same result, because
        // local space is world space when there is no parent.
        if (go.transform.parent == null)
        {
            go.transform.position = new Vector3(x, y, z);
        }
        else
        {
            go.transform.localPosition = new Vector3(x, y, z);
        }
    }

    // 在原来Gameobject的坐标上添加xyz的偏移 设置Gameobject 世界位置
    public static void GObjOffsetGlobalPosition(GameObject go, float x, float y, float z)
    {
        // Adds the offset in world space, so the parent's scale and rotation do not affect it. For
        // example, a position of (1,2,3) and an offset of (0,1,0) give (1,3,3) in world
        // coordinates.
        go.transform.position += new Vector3(x, y, z);
    }

    // 得到Gameobject 旋转四元组
    public static Quaternion GObjGetRotation(GameObject go)
    {
        return go.transform.localRotation;
    }

    // 得到Gameobject 欧拉角
    public static Vector3 GObjGetEulerAngles(GameObject go)
    {
        return go.transform.localEulerAngles;
    }

    //得到Gameobject 世界欧拉角
    public static Vector3 GObjGetEulerWorldAngles(GameObject go)
    {
        // Reads the world rotation as Euler angles. GObjGetEulerAngles above returns the angles
        // relative to the parent instead.
        return go.transform.rotation.eulerAngles;
    }

    public static Vector3 GObjGetRotationControllerSpeed(GameObject go)
    {
        // If the object has no ObjectRotationController, the result is a zero vector. A zero
        // result therefore does not tell the caller whether a controller exists.
        ObjectRotationController rotCtrl = go.GetComponent<ObjectRotationController>();
        if (rotCtrl != null)
        {
            return rotCtrl.rotationSpeed;
        }
        return new Vector3(0, 0, 0);
    }
    public static void GObjSetRotationControllerSpeed(GameObject go, float x, float y, float z)
    {
        // Does nothing when the object has no ObjectRotationController. Otherwise all three axis
        // speeds are replaced at once.
        ObjectRotationController rotCtrl = go.GetComponent<ObjectRotationController>();
        if (rotCtrl != null)
        {
            rotCtrl.rotationSpeed = new Vector3(x, y, z);
        }
    }

    public static void GObjSmokePlumeSetEmit(GameObject go, bool isEmit)
    {
        // Each smoke-plume helper looks up the trail component on the object itself only, not on
        // its children. When the component is missing, the setters do nothing.
        var smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        if (smokePlume != null)
        {
            smokePlume.Emit = isEmit;
        }
    }
    public static void GObjSmokePlumeSetLifeTime(GameObject go, float lifeTime)
    {
        var smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        if (smokePlume != null)
        {
            smokePlume.TrailData.Lifetime = lifeTime;
        }
    }
    public static float GObjSmokePlumeGetLifeTime(GameObject go)
    {
        // Returns 0 when the object has no smoke plume component, so a real lifetime of 0 cannot
        // be told apart from a missing component.
        var smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        if (smokePlume != null)
        {
            return smokePlume.TrailData.Lifetime;
        }
        return 0;
    }

    // 设置Gameobject 旋转四元组
    public static void GObjSetRotation(GameObject go, Quaternion rot)
    {
        go.transform.localRotation = rot;
    }

    // 设置Gameobject 欧拉角
    public static void GObjSetEulerAngles(GameObject go, float x, float y, float z)
    {
        go.transform.localEulerAngles = new Vector3(x, y, z);
    }

    // 得到Gameobject 的父亲
    public static GameObject GObjGetParent(GameObject go)
    {
        // The caller must pass an object that has a parent. On a root object, transform.parent is
        // null and reading gameObject from it throws.
        return go.transform.parent.gameObject;
    }

    // 设置Gameobject 的父亲
    public static void GObjSetParent(GameObject go, GameObject parentObj)
    {
        // Passing null detaches the object into the scene root. Unity's SetParent keeps the world
        // position by default, so the object stays where it is on screen.
        if (parentObj == null)
        {
            go.transform.SetParent(null);
        }
        else
        {
            go.transform.SetParent(parentObj.transform);
        }
    }

    // Scale controll
    public static void GObjSetScale(GameObject go, float x, float y, float z)
    {
        // A null object is ignored here, unlike most getters in this class, which dereference
        // their argument directly.
        if (null == go)
        {
            return;
        }

        go.transform.localScale = new Vector3(x, y, z);
    }

    public static void GObjGetScale(GameObject go, out float x, out float y, out float z)
    {
        // Returns the local scale through out parameters, so the caller receives three floats
        // instead of a Vector3 struct.
        x = go.transform.localScale.x;
        y = go.transform.localScale.y;
        z = go.transform.localScale.z;
    }

    public static GameObject GObjGetSubObjByName(GameObject go, string name)
    {
        // Searches the whole hierarchy under the object, not just its direct children. See
        // GetSubGameObject for the order of the search.
        return LuaUtil.GetSubGameObject(go, name);
    }
    #endregion
    #region Util
    // 广播消息
    public static void GObjSendMessage(GameObject go, string msg)
    {
        // Calls the named method on every component of this object only. DontRequireReceiver stops
        // Unity from logging an error when no component has that method.
        go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
    }

    // 广播子集定向消息
    public static void GObjBoardcastMessage(GameObject go, string msg)
    {
        // Like GObjSendMessage, but the call also goes to every child object in the hierarchy.
        go.BroadcastMessage(msg, SendMessageOptions.DontRequireReceiver);
    }

    // 清除所有特效
    public static void GObjClearEfx(GameObject go)
    {

    }

    // 设置自发光
    public static void GObjSetEmission(GameObject go, Color color)
    {
        if (null == go)
        {
            return;
        }
        // Collects the object's own renderers and those of all active children. Reading
        // Renderer.material gives each renderer its own material instance, so the colour change
        // does not reach the shared material asset.
        Renderer[] rendererList = go.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < rendererList.Length; ++i)
        {
            rendererList[i].material.SetColor("_EmissionColor", color);
        }
    }

    // 设置UV偏移
    public static void GObjSetTiling(GameObject go, float y)
    {
        if (null == go)
        {
            return;
        }
        Renderer[] rendererList = go.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < rendererList.Length; ++i)
        {
            // The _ST vector holds tiling in x and y and offset in z and w. Here the x tiling is
            // fixed at 1, the y tiling is the argument and both offsets are 0. For example, y = 2
            // repeats the texture twice vertically.
            Vector4 st = new Vector4(1f, y, 0f, 0f);
            rendererList[i].material.SetVector("_MinTex_ST", st);
        }
    }

    public static void PrefabReset(GameObject go)
    {
        if (null == go)
        {
            return;
        }
        // The result is not used. The call's only effect is that GetEffectController adds a
        // BaseEffectController to an object that lacks one.
        BaseEffectController bec = GetEffectController(go);
    }

    public static void ScaleParticleByParent(GameObject go)
    {
    }

    public static void ParticleSetSimulationSpeed(ParticleSystem ps, float s)
    {
        // Sets the particle system's playback speed multiplier. A value of 1 is normal speed and
        // 0.5 is half speed.
        ps.playbackSpeed = s;
    }

    public static void ParticleScale(GameObject go, float s)
    {
    }

    public static Component[] GetComponentsInChildren()
    {
        return null;
    }

    public static Vector3 GetRectLeftBottom(RectTransform rect)
    {
        // GetWorldCorners fills the four corners in the order bottom-left, top-left, top-right,
        // bottom-right. Each of these four helpers returns one index from that order.
        Vector3[] corners = new Vector3[4];
        rect.GetWorldCorners(corners);
        return corners[0];
    }
    public static Vector3 GetRectLeftTop(RectTransform rect)
    {
        Vector3[] corners = new Vector3[4];
        rect.GetWorldCorners(corners);
        return corners[1];
    }
    public static Vector3 GetRectRightTop(RectTransform rect)
    {
        Vector3[] corners = new Vector3[4];
        rect.GetWorldCorners(corners);
        return corners[2];
    }
    public static Vector3 GetRectRightBottom(RectTransform rect)
    {
        Vector3[] corners = new Vector3[4];
        rect.GetWorldCorners(corners);
        return corners[3];
    }

    //射线点击到地面的位置(在指定位置)
    public static Vector3 GetScenePointRaycastPointInTerrian(Vector2 scenePos)
    {
        Vector3 mousePosition = Input.mousePosition;
        // The ray is cast from the main camera through the given screen position. Camera.main must
        // exist, or this line throws.
        Ray ray = Camera.main.ScreenPointToRay(scenePos);

        //射线检测场景内的物体
        RaycastHit hit;

        // Builds a bit mask from the layer index so that only the "Terrain" layer is hit. For
        // example, layer 8 becomes the mask 256.
        LayerMask mask = 1 << LayerMask.NameToLayer("Terrain"); //只检测地面

        // Casts at most 1000 units. If nothing on the terrain layer is hit, the method returns
        // Vector3.zero, and the caller cannot tell that apart from a real hit at the origin.
        if (Physics.Raycast(ray, out hit, 1000, mask))
        {
            return hit.point;
        }
        return Vector3.zero;
    }
    //检测碰撞框
    public static bool IsMouseClickAtColliderObj(Collider coll, float maxDistance)
    {
        if (coll == null)
            return false;

        // Casts from the current mouse position through the main camera. Collider.Raycast tests
        // only this one collider and ignores every other object in the scene.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit raycastHit;
        if (coll.Raycast(ray, out raycastHit, maxDistance))
        {
            return true;
        }
        return false;
    }
    public static float TerrainSampleHeight(Vector3 point)
    {
        // In the special battle mode, the height comes from a per-cell config table. In every
        // other case the fixed height below is used.
        if (BattleLogicUtil.CurIsGGGBattle())
        {
            // The cell index from the world X/Z position is 1-based. For example, index 3 reads
            // entry 2 of gridCfgs, while index 0 or any index above the table length falls through
            // to the default.
            int cgidx = BattleLogicUtil.GetChessBoardIdxByWoldPos(new CSPoint2D(point.x, point.z));
            CSCGGGGridPosCfg[] gridCfgs = CSCGameDB.GetInstance().GetTestConf().gggMapGridPosCfg;
            if (cgidx > 0 && cgidx <= gridCfgs.Length)
            {
                return (float)gridCfgs[cgidx - 1].UNIT_FIXED_POS_Y;
            }
        }
        
        // Fixed fallback height, used when the battle mode check fails or the cell index is out of
        // range.
        return 6.2f;
    }
    public static string ResLoadBinary(string path)
    {
        string resName = string.Empty;
        // IsUnityEditor in this class always returns false, so the path is always built from
        // SimpleFramework.Util.DataPath.
        if (IsUnityEditor())
        {
            resName = Application.dataPath + "/" + path; //路径
        }
        else
        {
            resName = SimpleFramework.Util.DataPath + "/" + path; //路径
        }

        string cfgFile = string.Empty;
        // Opens the file for reading and disposes the stream when the block ends. FileMode.Open
        // throws if the file does not exist.
        using (System.IO.FileStream fsRead = new System.IO.FileStream(resName, System.IO.FileMode.Open))
        {
            int fsLen = (int)fsRead.Length;
            byte[] tempbytes = new byte[fsLen];
            fsRead.Read(tempbytes, 0, (int)fsRead.Length);
            // Decodes the bytes with Encoding.Default, so the result depends on the runtime's
            // default encoding. StringToBase64 encodes with the same encoding.
            cfgFile = System.Text.Encoding.Default.GetString(tempbytes);
        }
        return cfgFile;
    }

    public static string CombinePath(string path, string file)
    {
        return WELLANOFileUtil.CombinePath(path, file);
    }
    public static void SceneLoadAddictive(string path, int quality)
    {
        // Starts the scene load, then stores the quality level, then looks for scene info straight
        // away. LoadSceneInfo only acts once the scene is valid and has root objects.
        U1SceneManager.SceneLoadAddictive(path);
        PerformanceCtrl.sceneLoadQuality = quality;
        LoadSceneInfo(path);
    }

    public static void LoadSceneInfo(string sceneName)
    {

        // The scene is looked up by name. If it is not loaded yet or is still empty, nothing is
        // set up.
        UnityEngine.SceneManagement.Scene subScene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(sceneName);
        if(subScene.IsValid() && subScene.rootCount>0)
        {
            WELLANOLogBase.LogInfo("LoadSceneInfo", "yellow");
            // The "SceneLoader" object is looked up by name across all loaded scenes, so one
            // object can serve several scenes.
            UnityEngine.GameObject loaderObj = UnityEngine.GameObject.Find("SceneLoader");
            if (loaderObj == null)
            {
                // A new GameObject is created in whichever scene is active. The sub-scene is
                // therefore made active for a moment so that the loader lands inside it, and then
                // the previous active scene is restored.
                var activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
                if (UnityEngine.SceneManagement.SceneManager.SetActiveScene(subScene))
                {
                    loaderObj = new UnityEngine.GameObject("SceneLoader", typeof(SceneInfoLoader));
                    UnityEngine.SceneManagement.SceneManager.SetActiveScene(activeScene);
                }
            }
            // Adds SceneInfoLoader when a "SceneLoader" object found by name does not have one, so
            // InitScene always gets called on a component.
            SceneInfoLoader loader = loaderObj.GetComponent<SceneInfoLoader>();
            if (loader == null)
            {
                loader = loaderObj.AddComponent<SceneInfoLoader>();
            }
            loader.InitScene(sceneName);
        }
        
    }

    public static void LoadStaticSceneInfo(string sceneName)
    {
        SceneInfoLoader.LoadStaticSceneInfo(sceneName);
    }

    public static AsyncOperation SceneLoadAddictiveAsync(string path, int quality)
    {
        // Unlike the synchronous version, this sets the quality before the load starts. It does
        // not call LoadSceneInfo; the caller does that after the returned operation finishes.
        PerformanceCtrl.sceneLoadQuality = quality;
        return U1SceneManager.SceneLoadAddictiveAsync(path);
    }

    public static void SceneUnload(string path)
    {
        U1SceneManager.SceneUnload(path);
    }

    public static void InitBGGeneralRimLightEfxManager()
    {
        BGGeneralRimLightEfxManager.Instance.Init();
    }

    public static void CleanBGGeneralRimLightEfxManager()
    {
        BGGeneralRimLightEfxManager.Instance.CleanRimLightData();
    }

    public static void SceneSetFakeShadowColor(int r, int g, int b, int a)
    {
        // Each int is cast to a byte, so values outside 0–255 wrap around. For example, 256
        // becomes 0 and 300 becomes 44.
        BGCUShadowRenderer.shadowColor = new Color32((byte)r, (byte)g, (byte)b, (byte)a);
    }

    public static void SetCurBattleScene(string sceneName)
    {
        SceneInfoLoader.SetCurrentBattleScene(sceneName);
    }

    public static void SceneLightingmapMode(int mode)
    {
        // Modes 1 and 2 both select CombinedDirectional, and mode 3 selects NonDirectional. Mode 0
        // and every other value leave the current lightmap mode unchanged.
        switch (mode)
        {
            case 0:
                break;
            case 1:
                LightmapSettings.lightmapsMode = LightmapsMode.CombinedDirectional;
                break;
            case 2:
                LightmapSettings.lightmapsMode = LightmapsMode.CombinedDirectional;
                break;
            case 3:
                LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
                break;
        }
    }

    public static void RemoveSceneNormalMap(string sceneName)
    {
        // Checks every loaded scene and matches either its name or its path. If several loaded
        // scenes match, the normal-map removal runs on each of them.
        for (int idx = 0; idx < UnityEngine.SceneManagement.SceneManager.sceneCount; idx++)
        {
            var scene = UnityEngine.SceneManagement.SceneManager.GetSceneAt(idx);
            if (scene.name == sceneName || scene.path == sceneName)
            {
                UnityEngine.GameObject[] objs = scene.GetRootGameObjects();
                foreach (var obj in objs)
                {
                    SceneInfoLoader.RemoveSceneNormalMap(obj);
                }
            }
        }
    }

    #endregion
    #region Animation
    public static void AnimationPlayQueued(GameObject obj, string anim)
    {
        Animation anims = obj.GetComponent<Animation>();
        // Does nothing when the object has no legacy Animation component or the clip name is not
        // among its states.
        if (anims == null || anims[anim] == null)
        {
            return;
        }
        anims.PlayQueued(anim);
    }

    // 播放动画片段
    public static void AnimationPlay(GameObject obj, string anim, float fadeInTime, float fadeOutTime, float speed)
    {
        if (null == obj)
        {
            return;
        }

        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return;
        }

        // The speed is set on the clip's state before playback starts, so it applies from the
        // first frame.
        anims[anim].speed = speed;

        // A positive fade-in blends from the current animation over that many seconds. Zero or a
        // negative value switches at once with Play.
        if (fadeInTime > 0f)
        {
            anims.CrossFade(anim, fadeInTime);
        }
        else
        {
            anims.Play(anim);
        }
    }

    // 停止动画片段
    public static void AnimationStop(GameObject obj, string anim)
    {
        // Stops only the named clip. Other clips playing on the same component keep running.
        Animation anims = obj.GetComponent<Animation>();
        if (null != anims)
        {
            anims.Stop(anim);
        }
    }

    public static void AnimatorPause(GameObject obj)
    {
        Animator animator = obj.GetComponent<Animator>();
        if (null != animator)
        {
            // A speed of 0 freezes the Animator on its current frame. Setting the speed back to a
            // non-zero value makes it move again.
            animator.speed = 0f;
        }
    }

    // 暂停动画播放
    public static void AnimationPause(GameObject obj)
    {
        Animation anims = obj.GetComponent<Animation>();
        if (null != anims)
        {
            // 目前的部分动画存在动画丢失的问题，偶现，Enabled=false会导致动画丢失，并不完全靠谱的暂停方式
            anims.enabled = false;
        }
    }

    // 继续播放动画
    public static void AnimationResume(GameObject obj)
    {
        Animation anims = obj.GetComponent<Animation>();
        if (null != anims)
        {
            // 目前的部分动画存在动画丢失的问题，偶现，Enabled=false会导致动画丢失，并不完全靠谱的暂停方式
            anims.enabled = true;
        }
    }

    // 获取动画长度
    public static float AnimationGetLength(GameObject obj, string anim)
    {
        if (null == obj)
        {
            return 0f;
        }
        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return 0f;
        }
        // Length is in seconds at normal speed, regardless of the state's speed. It is 0 when the
        // object, the component or the clip is missing.
        return anims[anim].length;
    }

    // 循环动画
    public static bool AnimationIsLoop(GameObject obj, string anim)
    {
        if (null == obj)
        {
            return false;
        }
        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return false;
        }
        // Only WrapMode.Loop counts as looping. PingPong and ClampForever return false.
        return anims[anim].wrapMode == WrapMode.Loop;
    }

    public static void AnimationSetLoop(GameObject obj, string anim, bool isLoop)
    {
        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return;
        }

        if (isLoop)
        {
            anims[anim].wrapMode = WrapMode.Loop;
        }
        else
        {
            // Turning looping off sets WrapMode.Once, not the wrap mode the clip had before it was
            // set to loop.
            anims[anim].wrapMode = WrapMode.Once;
        }
    }

    public static bool AnimationHasAnim(GameObject obj, string anim)
    {
        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return false;
        }
        return true;
    }

    public static string[] AnimationGetAllClipNames( GameObject obj)
    {
        // Returns null, not an empty array, when there is no Animation component.
        Animation anims = obj.GetComponent<Animation>();
        if(anims == null)
        {
            return null;
        }
        int count = 0;
        // Animation can be enumerated but exposes no count of its states, so a first pass counts
        // them and a second pass fills an array of exactly that size.
        foreach (AnimationState state in anims)
        {
            count++;
        }

        int c = 0;
        string [] arr = new string[count];
        foreach (AnimationState state in anims)
        {
            arr[c++] = state.name;
        }

        return arr;
    }

    /// <summary>
    /// Returns false when the component or clip is missing, so the caller can tell whether the
    /// speed was applied.
    /// </summary>
    public static bool SetAnimationSpeed(GameObject obj, string anim, float speed)
    {
        Animation anims = obj.GetComponent<Animation>();
        if (anims == null || anims[anim] == null)
        {
            return false;
        }

        anims[anim].speed = speed;

        return true;
    }

    public static void RandomOffsetPlayAnimation(GameObject obj, string anim)
    {
        Animation animationComp = obj.GetComponent<Animation>();

        if (animationComp == null || animationComp[anim] == null)
        {
            return;
        }
        // Picks a random time within the clip. Random.Range with floats can return either end, so
        // the time can equal the full length.
        float offsetTime = UnityEngine.Random.Range(0.0f, animationComp[anim].length);
        // The state is enabled only long enough for Sample to apply the pose at that time, then
        // disabled again. The object is left posed at a random frame without the clip playing.
        animationComp[anim].enabled = true;
        animationComp[anim].time = offsetTime;
        animationComp.Sample();
        animationComp[anim].enabled = false;
    }

    #endregion
    // 获取时间
    public static int DateTimeGetNowHour()
    {
        // Uses the device's local time, so results follow the device clock and time zone.
        return DateTime.Now.Hour;
    }
    public static int DateTimeGetNowMinute()
    {
        return DateTime.Now.Minute;
    }

    // Profiler
    public static void ProfilerBegin(string name)
    {
        // Each ProfilerBegin must be matched by a ProfilerEnd, in nested order.
        U1Profile.BeginSample(name);
    }

    public static void ProfilerEnd()
    {
        U1Profile.EndSample();
    }

    //Effects 创建平面
    public static GameObject PlaneCreate(float width, float height)
    {
        // Builds a width × height rectangle in the XY plane, with one corner at the local origin
        // and the other at (width, height, 0).
        GameObject go = new GameObject();
        MeshFilter filter = go.AddComponent<MeshFilter>();
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();

        Mesh m = new Mesh();
        filter.mesh = m;

        Vector3[] vertices = new Vector3[4];
        // Vertex order is bottom-left, bottom-right, top-left, top-right. The triangle indices and
        // UVs below depend on this order.
        vertices[0] = new Vector3(0, 0, 0);
        vertices[1] = new Vector3(width, 0, 0);
        vertices[2] = new Vector3(0, height, 0);
        vertices[3] = new Vector3(width, height, 0);
        m.vertices = vertices;

        int[] tri = new int[6];
        // Two triangles, (0,2,1) and (2,3,1), cover the rectangle. Their winding makes the front
        // face point towards negative Z, matching the normals below.
        tri[0] = 0;
        tri[1] = 2;
        tri[2] = 1;
        tri[3] = 2;
        tri[4] = 3;
        tri[5] = 1;
        m.triangles = tri;

        Vector3[] normals = new Vector3[4];
        // All normals point along negative Z, towards a camera that looks down positive Z from in
        // front of the plane.
        normals[0] = -Vector3.forward;
        normals[1] = -Vector3.forward;
        normals[2] = -Vector3.forward;
        normals[3] = -Vector3.forward;
        m.normals = normals;

        Vector2[] uv = new Vector2[4];
        // UVs run from (0,0) at the origin corner to (1,1) at the far corner, so a texture is
        // stretched once over the whole rectangle.
        uv[0] = new Vector2(0, 0);
        uv[1] = new Vector2(1, 0);
        uv[2] = new Vector2(0, 1);
        uv[3] = new Vector2(1, 1);
        m.uv = uv;

        filter.mesh = m;
        // Reading renderer.material creates a per-object material. Red and green are random from 0
        // to 254 because the int Random.Range excludes its upper bound, while blue and alpha are
        // fixed at 255.
        renderer.material.color = new Color32((byte)UnityEngine.Random.Range(0, 255), (byte)UnityEngine.Random.Range(0, 255), 255, 255);

        return go;
    }

    public static Matrix4x4 Matrix4x4Mul(Matrix4x4 a, Matrix4x4 b)
    {
        // Matrix products are not commutative. a * b applies b first and then a when the result
        // transforms a point.
        return a * b;
    }

    public static GameObject GetSubGameObjectByID(int id, string subObjName)
    {
        // Finds the root object by its instance ID in the game's ID registry. Returns null when
        // the ID is not registered.
        GameObject topParentObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (topParentObj == null)
        {
            return null;
        }

        return GetSubGameObject(topParentObj, subObjName);
    }

    public static GameObject GetSubGameObject(GameObject obj, string subObjName)
    {
        // Transform.Find checks direct children by name, or a path that contains slashes. If
        // nothing matches, each child subtree is searched in turn, depth-first in child order, and
        // the first match wins. For example, with children A and B that both contain "hit", the
        // one under A is returned.
        Transform subObj = obj.transform.Find(subObjName);
        if (subObj == null)
        {
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                GameObject resObj = GetSubGameObject(obj.transform.GetChild(i).gameObject, subObjName);
                if (resObj != null)
                {
                    return resObj;
                }
            }
            return null;
        }
        return subObj.gameObject;
    }

    public static Vector3 GetWorldToCameraPosition(Vector3 worldPoint)
    {
        // Transforms a world point into the main camera's view space. In Unity's view space the
        // camera looks down negative Z, so points in front of the camera have a negative z value.
        return Camera.main.worldToCameraMatrix.MultiplyPoint3x4(worldPoint);
    }


    /// <summary>
    /// 获取相机到裁剪面(NDC)的转换矩阵
    /// </summary>
    public static Matrix4x4 GetWorldToClipMatrix(Camera cam)
    {
        // Projection times view gives a matrix that takes world points straight to clip space. The
        // order matters: the view matrix is applied first.
        return cam.projectionMatrix * cam.worldToCameraMatrix;
    }

    /// <summary>
    /// 根据一个世界坐标和相机到裁剪面的矩阵, 判断坐标是否在视口内.
    /// </summary>
    public static bool IsPointInCameraView(Vector3 pos, Matrix4x4 worldToClip)
    {
        // w = 1 makes the point a position, so translation applies. Without it the camera's
        // position would be ignored.
        Vector4 final = new Vector4(pos.x, pos.y, pos.z, 1f);
        final = worldToClip * final;

        // A point is inside the view frustum when each clip coordinate lies between -w and w. For
        // example, x = 3 with w = 2 is outside the right edge.
        if (final.x < -final.w || final.x > final.w) return false;
		if (final.y < -final.w || final.y > final.w) return false;
        if (final.z < -final.w || final.z > final.w) return false;

        return true;
    }

    public static float ParticleSystemLength(Transform transform)
    {
        // GetEffectController adds a BaseEffectController when one is missing, so even a query
        // like this can add a component.
        var effectCtrl = GetEffectController(transform.gameObject);
        if (effectCtrl != null)
        {
            return effectCtrl.GetParticleSystemLength();
        }
        return 0;
    }

    public static BaseEffectController GetEffectController(GameObject go)
    {
        var effectCtrl = go.GetComponent<BaseEffectController>();
        if (effectCtrl == null)
        {
            effectCtrl = go.gameObject.AddComponent<BaseEffectController>();
        }
        return effectCtrl;
    }

    public static void ApplyEffectScaleHierarchy(Transform root)
    {
        var effectCtrl = GetEffectController(root.gameObject);
        if (effectCtrl != null)
        {
            effectCtrl.ApplyEffectScaleHierarchy();
        }
    }

    public static void PlayParticleSystem(Transform root)
    {
        var effectCtrl = GetEffectController(root.gameObject);
        if (effectCtrl != null)
        {
            effectCtrl.PlayParticle();
        }
    }

    public static void StopParticleSystem(Transform transform)
    {
        if (transform == null)
            return;

        // Stops this object's particle system and then recurses into every child, so the whole
        // hierarchy stops emitting. The particles that already exist are not cleared by Stop.
        ParticleSystem particle = transform.GetComponent<ParticleSystem>();
        if (particle != null)
        {
            particle.Stop();
        }

        for (int i = 0; i < transform.childCount; i++)
        {
            StopParticleSystem(transform.GetChild(i));
        }
    }

    // 触发Animator
    public static void GObjTriggerAnimator(GameObject go, string triggerName)
    {
        Animator anim = go.GetComponent<Animator>();
        if (anim != null)
        {
            // The trigger stays set until a transition uses it. Does nothing when there is no
            // Animator.
            anim.SetTrigger(triggerName);
        }
    }

    public static Vector3 GetVector3Lerp(Vector3 curPos, Vector3 destPos, float t)
    {
        return Vector3.Lerp(curPos, destPos, t);
    }

    public static Quaternion GetFromToQuaternion(Quaternion a, Quaternion b)
    {
        // Multiplying quaternions combines rotations: a * b applies b first and then a.
        return a * b;
    }
    public static Quaternion QuaternionSlerp(Quaternion a, Quaternion b, float t)
    {
        // Blends from a to b by t using Quaternion.Lerp. t is clamped to 0–1.
        return Quaternion.Lerp(a, b, t);
    }

    public static bool IsSprite(UnityEngine.Object obj)
    {
        // The as cast gives null for any object that is not a Sprite, including a Texture2D.
        Sprite csprite = obj as Sprite;
        if (csprite == null)
        {
            return false;
        }
        return true;
    }

    public static bool IsUnityEditor()
    {
        // Always returns false. Every caller in this class therefore takes its player-build
        // branch.
        return false;
    }
    public static bool UnityIsWin32InternalVersion()
    {
        return U1G.InitWin32.IsWin32InternalVersion();
    }
    public static string GetPlatform()
    {
        // Maps the Unity platform to a short name. Every platform not listed, including the
        // Windows and Linux editor and players, reports "win".
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                return "android";
            case RuntimePlatform.IPhonePlayer:
                return "ios";
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.OSXEditor:
                return "mac";
            case RuntimePlatform.tvOS:
                return "tvos";
            default:
                return "win";
        }
    }
    public static void OpenCSLog()
    {
        CSU1CS.CSCLog.s_OpenCSLog = true;
    }
    public static bool PlatformIsLowMemoryDevice()
    {
        // Devices with less than 1200 MB of system memory count as low-memory.
        if (WELLANOPlatform.GetSystemMemoryMB() < 1200)
        {
            return true;
        }
        return false;
    }

    public static bool IsIOSOrTV()
    {
        RuntimePlatform platform = Application.platform;
        return platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.tvOS;
    }

    public static bool IsTVMode()
    {
        return Application.platform == RuntimePlatform.tvOS;
    }

    public static bool UnityIsDebugBuild()
    {
        return UnityEngine.Debug.isDebugBuild;
    }



    public static int GetMachinePerformanceLevel()
    {
        return (int)WELLANOPlatform.GetMachinePerformanceLevel();
    }

    public static bool IsMachineSupported()
    {
        // True unless the platform layer reports NotSupport.
        return WELLANOPlatform.GetPlatform() != WELLANOPlatformDef.NotSupport;
    }

    public static string GetGameVersion()
    {
        return U1G.WELLANOGameInit.GetGameVersion().ToString();
    }
    /// <summary>
    /// 获得给服务器客户端解析用的版本号
    /// </summary>
    public static int GetGameVersionForServer()
    {
        return U1G.WELLANOGameInit.GetGameVersionForServer();
    }
    public static string GetGameVersionString()
    {
        return U1G.WELLANOGameInit.GetGameVersionString();
    }
    public static string GameConfGetAuthEnv()
    {
        return GSEG.GameInitConfig.AuthEnv;
    }
    public static string GameConfGetAuthTag()
    {
        return GSEG.GameInitConfig.AuthTag;
    }

    public static void SystemSleep(float time)
    {
        // Converts seconds to milliseconds and drops the fraction; for example 0.25 becomes 250.
        // The calling thread is blocked, so on the main thread the frame freezes for that long.
        Thread.Sleep((int)(time * 1000));
    }


    // 设置多线程任务开关
    public static void TaskGraphSetEnableThread(bool enable)
    {
        // Switches the task graph manager between threaded and non-threaded execution.
        U1G.U1TaskGraphMgr.SetEnableThread(enable);
    }

    public static void SetTargetForBezierController(GameObject trans, Transform targetTransform, Vector3 anchorPosition)
    {
        if (null == trans)
        {
            return;
        }
        // Prefers the effect controller's own target setup. The per-component fallback below runs
        // only when no controller is returned.
        BaseEffectController effCtrl = GetEffectController(trans);
        if (effCtrl != null)
        {
            effCtrl.SetTargetForBezierController(targetTransform, anchorPosition);
        }
        else
        {
            BezierController[] objs = trans.GetComponentsInChildren<BezierController>();
            for (int i = 0; i < objs.Length; ++i)
            {
                objs[i].SetTargetTrans(targetTransform);
                // The anchor is passed as an offset from the target, not as a world position. For
                // example, an anchor at (5,0,0) with the target at (2,0,0) gives (3,0,0).
                objs[i].CreateBezier(anchorPosition - targetTransform.position);
            }
        }
    }

    // 设置贝塞尔曲线运动总时间
    public static void SetBezierTotalTime(GameObject trans, float totaltime)
    {
        if (null == trans)
        {
            return;
        }
        // Applies the same total time to every BezierController under the object, including
        // inactive children only if GetComponentsInChildren reaches them; by default it skips
        // inactive ones.
        BezierController[] objs = trans.GetComponentsInChildren<BezierController>();
        for (int i = 0; i < objs.Length; ++i)
        {
            objs[i].totalTime = totaltime;
        }
    }

    public static void SetTargetPosForBezierController(GameObject trans, Vector3 targetPos)
    {
        if (null == trans)
        {
            return;
        }
        BaseEffectController effCtrl = GetEffectController(trans);
        if (effCtrl != null)
        {
            effCtrl.SetTargetPosForBezierController(targetPos);
        }
        else
        {
            BezierController[] objs = trans.GetComponentsInChildren<BezierController>();
            for (int i = 0; i < objs.Length; ++i)
            {

                objs[i].SetTargetPos(targetPos);
            }
        }
    }

    public static void SetCtrlPointForBezierCtrl(GameObject trans, Vector3 p1, Vector3 p2)
    {
        // Only the first BezierController found under the object gets the control points, even if
        // there are several.
        BezierController bezierCtrl = trans.GetComponentInChildren<BezierController>();
        if (bezierCtrl != null)
        {
            bezierCtrl.p1 = p1;
            bezierCtrl.p2 = p2;
        }
    }

    public static void SetTargetForBezierController(GameObject trans, Transform targetTransform, Vector3 anchorPosition, float totalTime)
    {
        // Unlike the overload without totalTime, this one has no null check and no fallback to the
        // individual Bezier components.
        BaseEffectController effCtrl = GetEffectController(trans);
        if (effCtrl != null)
        {
            effCtrl.SetTargetForBezierController(targetTransform, anchorPosition, totalTime);
        }

    }

    public static double GetEfxDisapearDelay(GameObject parent)
    {
        if (null == parent)
        {
            return 0;
        }
        // Returns 0 for a null parent. Otherwise the value comes from the effect controller, which
        // is added here if the object had none.
        BaseEffectController effCtrl = GetEffectController(parent);
        if (effCtrl != null)
        {
            return effCtrl.GetEfxDisapearDelay();
        }

        return 0;
    }

    public static void SetWaveCountDownFxText(GameObject trans, string t)
    {
        if (null == trans)
        {
            return;
        }
        // Writes to the first TextMesh found under the object, searching the object itself first.
        TextMesh text = trans.GetComponentInChildren<TextMesh>();
        if (text == null)
        {
            return;
        }
        text.text = t;
    }

    public static void StopTrailEffect(GameObject parent)
    {
        if (null == parent)
        {
            return;
        }
        BaseEffectController effCtrl = GetEffectController(parent);
        if (effCtrl != null)
        {
            // Switches off the trail effects managed by the object's effect controller.
            effCtrl.DisableTrails();
        }
    }

    // 设置拖尾质量
    public static void TrailSetQuality(int quality)
    {
        // A global setting on the trail library. It affects every trail, not a single object.
        PigeonCoopToolkit.Effects.Trails.TrailConfig.qualityLevel = quality;
    }

    // 设置ScrollRect 惯性
    public static void SetScrollRectInertia(UnityEngine.Object scrollRectObj, bool isInertia)
    {
        // The argument arrives as a general Unity object and is cast here. Anything that is not a
        // ScrollRect is ignored.
        ScrollRect scrollRect = scrollRectObj as ScrollRect;
        if (scrollRect == null)
        {
            return;
        }
        scrollRect.inertia = isInertia;
    }

    public static void SetColorForParticles(GameObject obj, Color c)
    {
        if (null == obj)
        {
            return;
        }

        BaseEffectController effCtrl = GetEffectController(obj);
        if (effCtrl != null)
        {
            effCtrl.SetColorForParticles(c);
        }
    }

    public static void SetCursorVisible(bool bVisible)
    {
        Cursor.visible = bVisible;
    }

    /// <summary>
    /// 手动设置画质
    /// </summary>
    /// <param name="nLevel"></param>
    public static void SetQualityLevel(int nLevel)
    {
        PerformanceCtrl.SetQualityLevel(nLevel);
    }

    /// <summary>
    /// 手动设置Shader LOD
    /// </summary>
    /// <param name="lod"></param>
    public static void SetShaderLOD(int lod)
    {
        PerformanceCtrl.SetShaderLOD(lod);
    }

    public static void EnableImageBloom(int enable)
    {
        // Any non-zero int turns bloom on and 0 turns it off. The same holds for antialiasing
        // below.
        PerformanceCtrl.EnableImageBloom(enable != 0);
    }


    public static void EnableImageAntialiasing(int enable)
    {
        PerformanceCtrl.EnableImageAntialiasing(enable != 0);
    }

    public static int GetQualityPlatform()
    {
        return ((int)WELLANOPlatform.GetPlatform());
    }

    /// <summary>
    /// [暂时放这]比赛ID
    /// </summary>
    public static int s_raceID
    {
        // The setters are protected, so outside code changes these two values only through
        // SetCurrentRaceIDAndGameType, which sets both together.
        get; protected set;
    }

    public static int s_gameType
    {
        get; protected set;
    }

    public static void SetCurrentRaceIDAndGameType(int raceID, int matchType)
    {
        s_raceID = raceID;
        s_gameType = matchType;
    }

    //special for low memory 
    public static void DisableMarkedObjects(GameObject go)
    {
        // Deactivates each object listed in the disappear controller and skips null entries.
        // Trails are switched off afterwards whether or not that controller exists.
        PaticleDisapearController ctrl = go.GetComponent<PaticleDisapearController>();
        if (ctrl != null)
        {
            for (int i = 0; i < ctrl.needToDisApear.Count; i++)
            {
                GameObject obj = ctrl.needToDisApear[i];
                if (obj != null)
                {
                    obj.SetActive(false);
                }
            }
        }
        BaseEffectController btc = GetEffectController(go);
        if (btc != null)
        {
            btc.DisableTrails();
        }
    }

    //性能测试开关
    public static void PerfTest(int perfFunc, int param1, int param2)
    {
        // Only perfFunc 1 does anything: each call flips the global effect-event switch. Calling
        // it twice restores the first state.
        if (perfFunc == 1)
        {
            PlayEfxEvent.GlobalEnable = !PlayEfxEvent.GlobalEnable;
        }
    }

    //低内存检测 获得当前单收的低内存值MB
    public static bool IsLowMemoryDanger()
    {
        return GSEG.LowMemChecker.IsLowMemoryDanger();
    }
    public static float PerfGetLowMemoryLine() //MB
    {
        return GSEG.LowMemChecker.GetLowMemoryLine();
    }
    //重置低内存返回false 绕过低内存检测
    public static void ResetLowMemoryLine()
    {
        GSEG.LowMemChecker.ResetLowMemoryLine();
    }
    //获得已使用内存
    public static float PerfGetAppUsedMemory()
    {
        return GSEG.LowMemChecker.GetAppUsedMemory();
    }

    #region BGResCacheManager
    public static AsyncPoolCreateObjectRequest AsyncCreateEffectByQuality(int quality, string path, float lifetime = -1f)
    {
        // An empty or null path returns null without asking the resource cache for anything.
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        AsyncPoolCreateObjectRequest request = BGResCacheManager.Instance.AsyncCreateEffectByQuality(path, lifetime, quality);

        return request;
    }

    public static GameObject AsyncLoaderCreateEffectByQuality(int quality, string path, float lifetime, out int instanceID)
    {
        // Empty paths report an instance ID of 0 here, while CreateEffect reports -1 when it
        // fails. Callers checking for failure must account for both values.
        if (path == null || path.Length == 0)
        {
            instanceID = 0;
            return null;
        }

        GameObject newObj = BGResCacheManager.Instance.AsyncLoaderCreateEffectByQuality(path, lifetime, quality, out instanceID);
        return newObj;
    }

    public static GameObject CreateEffectByQuality(int quality, string path, float lifetime, out int instanceID)
    {
        if (path == null || path.Length == 0)
        {
            instanceID = 0;
            return null;
        }

        GameObject newObj = BGResCacheManager.Instance.CreateEffect(path, lifetime, quality, out instanceID);
        // Ensures the pooled effect has a BaseEffectController before it is returned.
        PrefabReset(newObj);

        return newObj;
    }

    public static GameObject CreateEffect(string path, float lifetime, out int instanceID)
    {
        // Takes an instance from the object pool. Null means the path could not be instantiated,
        // and the instance ID is then set to -1.
        GameObject newObj = BGObjectPoolManager.Instance.InstantiateGameObject(path);
        if (newObj == null)
        {
            instanceID = -1;
            return null;
        }

        // A lifetime of 0 or more schedules the return to the pool after that many seconds. A
        // negative lifetime keeps the object until someone recycles it.
        if (lifetime >= 0)
        {
            BGObjectPoolManager.Instance.Destroy(newObj, lifetime);
        }

        PrefabReset(newObj);

        // The Unity instance ID identifies this object in later calls, for example
        // GetSubGameObjectByID.
        instanceID = newObj.GetInstanceID();

        return newObj;
    }

    public void PreloadUnitPrefab(string path, int count)
    {

    }

    public static GameObject CreateUnit(string path, out int instanceID)
    {
        GameObject newObj = BGResCacheManager.Instance.CreateUnit(path, out instanceID);
        if (newObj == null)
        {
            return null;
        }

        // Only the root's layer is checked. If it already equals "Unit", children on other layers
        // are left as they are. Otherwise the whole hierarchy is moved to the unit layer.
        int unitLayer = LayerMask.NameToLayer("Unit");
        if (newObj.layer != unitLayer)
        {
            SetGameObjectLayer(newObj, unitLayer);
        }

        return newObj;
    }

    public static GameObject CreateUnitWithLevel(string path)
    {
        GameObject newObj = BGResCacheManager.Instance.CreateUnitWithLevel(path);
        if (newObj == null)
        {
            return null;
        }

        int unitLayer = LayerMask.NameToLayer("Unit");
        if (newObj.layer != unitLayer)
        {
            SetGameObjectLayer(newObj, unitLayer);
        }

        return newObj;
    }

    public static GameObject CreateUnitByResID(int resID, out int instanceID)
    {
        // Looks up the prefab path for the resource ID in the game database. An unknown ID gives
        // null with an instance ID of -1.
        CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(resID);
        if (unitCDesc == null)
        {
            instanceID = -1;
            return null;
        }

        return CreateUnit(unitCDesc.respath, out instanceID);
    }

    public static GameObject CreateUnitBySkinID(int skinID, out int instanceID)
    {
        // Same as CreateUnitByResID, except the path comes from the skin table.
        CSCUnitSkinCDesc skinCDesc = CSCGameDB.GetInstance().GetUnitSkinCDesc(skinID);
        if (skinCDesc == null)
        {
            instanceID = -1;
            return null;
        }

        return CreateUnit(skinCDesc.respath, out instanceID);
    }

    public static void KeepUnitInstsInPool(string path, int count)
    {
        // Asks the cache to keep count instances of this unit prefab in its pool. The effect
        // version below does the same for effects.
        BGResCacheManager.Instance.KeepLevelObjectInstsInPool(path, BGPoolEntry.ResType.RT_Unit, count);
    }

    public static void KeepUnitEfxInstsInPool(string path, int count)
    {
        BGResCacheManager.Instance.KeepLevelObjectInstsInPool(path, BGPoolEntry.ResType.RT_Effect, count);
    }
    #endregion

    #region BGObjectPoolManager

    /// <summary>
    /// 用于创建战斗中生存时间永久的GameObject，游戏关卡展示界面用
    /// </summary>
    /// <param name="path"></param>
    /// <param name="lifetime"></param>
    /// <returns></returns>
    public static GameObject CreateObject(string path, float lifetime, out int instanceID)
    {
        // Like CreateEffect, but without PrefabReset, so no effect controller is added to the
        // object.
        GameObject newObj = BGObjectPoolManager.Instance.InstantiateGameObject(path);
        if (newObj == null)
        {
            instanceID = -1;
            return null;
        }

        if (lifetime >= 0)
        {
            BGObjectPoolManager.Instance.Destroy(newObj, lifetime);
        }

        instanceID = newObj.GetInstanceID();

        return newObj;
    }


    public static GameObject CreateObjectNoPooled(string path, out int instanceID)
    {
        // Creates the object outside the pool. It should not be passed to the pool's recycle calls
        // unless the pool accepts it.
        GameObject newObj = BGObjectPoolManager.Instance.InstantiateObjectWithoutPooled(path);
        if (newObj == null)
        {
            instanceID = -1;
            return null;
        }

        instanceID = newObj.GetInstanceID();

        return newObj;
    }

    public static GameObject CreateObjectByBundleRes(UnityEngine.Object prototype)
    {
        // The cast throws if the prototype is not a GameObject, because the as cast gives null and
        // Instantiate then fails.
        GameObject newObj = (GameObject)UnityEngine.Object.Instantiate((prototype as GameObject));
        return newObj;
    }

    public static GameObject CreateObjectByBundle(string assetName, string bundleName)
    {
        GameObject newObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(assetName, bundleName);
        return newObj;
    }

    public static GameObject CreateObjectByBundleWithoutPooled(string assetName, string bundleName)
    {
        return BGObjectPoolManager.Instance.InstantiateObejctFromBundleWithoutPooled(assetName, bundleName);
    }

    public static GameObject CreateUIObject(string assetName, bool pooled)
    {
        GameObject newObj = BGObjectPoolManager.Instance.CreateUIObject(assetName, pooled);

        return newObj;
    }

    public static AsyncPoolCreateObjectRequest AsyncCreateObject(string path, int keepType, int resType)
    {
        // keepType and resType are ints cast to the pool's enums. An int with no matching enum
        // value still passes the cast unchanged.
        AsyncPoolCreateObjectRequest request = BGObjectPoolManager.Instance.AsyncCreateObject(path, (BGPoolEntry.KeepType)keepType, (BGPoolEntry.ResType)resType);
        return request;
    }

    public static UnityEngine.Object CreateResource(string resPath, bool loadBundle = false)
    {
        UnityEngine.Object res = BGObjectPoolManager.Instance.LoadAsset<UnityEngine.Object>(resPath, loadBundle);
        return res;
    }

    public static void AutoFixSpriteRendererAndtextMesh(SpriteRenderer sprite, TextMesh text, float xBorder, float yBorder)
    {
        float textWidth = 0f;
        // Adds up the horizontal advance of each character at the TextMesh's font size.
        // GetCharacterInfo only gives valid data for glyphs already in the font texture.
        foreach (char ch in text.text)
        {
            CharacterInfo ci;
            text.font.GetCharacterInfo(ch, out ci, text.fontSize);
            textWidth += ci.advance;
        }

        // The 0.1 factor scales font pixels to TextMesh units. For example, advances totalling 22
        // with characterSize 1, lossyScale.x 1 and xBorder 0.5 give a width of 22 × 0.1 + 0.5 =
        // 2.7.
        Vector2 size = new Vector2();
        //文本的宽度增加X的差
        size.x = textWidth * text.characterSize * 0.1f * text.transform.lossyScale.x + xBorder;
        size.y = (float)text.fontSize * text.characterSize * 0.1f * text.transform.lossyScale.x + yBorder;
        sprite.size = size;
    }

    public static void RecycleRes(UnityEngine.Object res)
    {
        // A delay of -1 asks the pool to take the object back at once. DelayRecycleRes passes a
        // delay in seconds instead.
        BGObjectPoolManager.Instance.Destroy(res, -1.0f);
    }

    public static void DelayRecycleRes(UnityEngine.Object res, float delay)
    {
        BGObjectPoolManager.Instance.Destroy(res, delay);
    }

    public static void ReleaseRes(string name, bool force = false)
    {
        BGObjectPoolManager.Instance.ReleaseRes(name, force);
    }

    /// <summary>
    /// 从BundleEntry中移除指定的bundle
    /// </summary>
    /// <param name="bundle"></param>
    public static void RemoveInBundleEntry(string bundle)
    {
        BGObjectPoolManager.Instance.RemoveInBundleEntry(bundle);
    }

    public static void PreloadObject(string path)
    {
        // The overloads without keepType or resType fall back to KT_None and RT_Unknown.
        BGObjectPoolManager.Instance.PreloadResources(path, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown);
    }

    public static void PreloadObject(string path, int keepType)
    {
        BGObjectPoolManager.Instance.PreloadResources(path, (BGPoolEntry.KeepType)keepType, BGPoolEntry.ResType.RT_Unknown);
    }

    public static void PreloadResources(string path, int keepType, int resType)
    {
        BGObjectPoolManager.Instance.PreloadResources(path, (BGPoolEntry.KeepType)keepType, (BGPoolEntry.ResType)resType);
    }

    public static void PreloadEffect(string path)
    {
        BGResCacheManager.Instance.PreloadEffect(path, BGPoolEntry.KeepType.KT_None);
    }

    public static void PreloadEffect(string path, int keepType)
    {
        BGResCacheManager.Instance.PreloadEffect(path, (BGPoolEntry.KeepType)keepType);
    }

    public static void PreloadUnit(string path)
    {
        BGResCacheManager.Instance.PreloadUnit(path, BGPoolEntry.KeepType.KT_None);
    }

    public static void PreloadUnit(string path, int keepType)
    {
        BGResCacheManager.Instance.PreloadUnit(path, (BGPoolEntry.KeepType)keepType);
    }

    public static void AsyncPreload(string path, int keepType, int resType)
    {
        BGResCacheManager.Instance.AsyncPreloadRes(path, (BGPoolEntry.KeepType)keepType, (BGPoolEntry.ResType)resType);
    }

    public static void PreOrderGameObject(string path, int num)
    {
        // The last argument chooses between synchronous (false) and asynchronous (true)
        // pre-creation. AsyncPreOrderGameObject below passes true.
        BGObjectPoolManager.Instance.PreOrderGameObject(path, num, null, false);
    }


    public static void AsyncPreOrderLevelObject(string path, int num, int resType)
    {
        BGResCacheManager.Instance.AsyncPreOrderObject(path, num, (BGPoolEntry.ResType)resType);
    }

    public static void AsyncPreOrderGameObject(string path, int num)
    {
        BGObjectPoolManager.Instance.PreOrderGameObject(path, num, null, true);
    }

    public static void AsyncPreOrderEffect(string path, int num)
    {
        BGResCacheManager.Instance.AsyncPreOrderObject(path, num, BGPoolEntry.ResType.RT_Effect);
    }

    public static void AsyncPreOrderUnit(int resID, string path, int num)
    {
        BGResCacheManager.Instance.AsyncPreOrderUnit(resID, path, num);
    }

    public static void PreOrderUnit(int resID, string path, int num)
    {
        BGResCacheManager.Instance.PreOrderUnit(resID, path, num);
    }

    public static Material LoadMaterial(string path)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Material>(path);
    }

    public static Texture LoadTexture(string path)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Texture>(path);
    }

    public static Shader LoadShader(string shaderName, string path)
    {
        // Only the path is used to load the shader; shaderName is not passed on.
        return BGObjectPoolManager.Instance.LoadAsset<Shader>(path);
    }

    public static Sprite LoadSprite(string path, bool loadBundle)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Sprite>(path, loadBundle);
    }

    public static void UnloadAsset(string path, bool unloadBundle)
    {
        BGObjectPoolManager.Instance.UnloadAsset(path, unloadBundle);
    }


    public static string GetAssetBundleNameWithSceneName(string assetName)
    {
        //低内存模式下
        //优先加载对应里场景的资源包
        return BGObjectPoolManager.Instance.GetAssetBundleNameWithSceneName(assetName);
    }

    public static void SetLowMemoryMode(int lowMemMode)
    {
        BGResCacheManager.Instance.LowMemoryMode(lowMemMode);
    }

    public static void SetUnitResMask(int mask)
    {
        BGResCacheManager.Instance.SetUnitResMask(mask);
    }

    /// <summary>
    /// 更新参数
    /// bungle资源不直接unload，先存放在waste里
    /// </summary>
    /// <param name="_releaseThreshold"></param>
    /// <param name="_checkInternal"></param>
    /// <param name="_wasteSleepTime"></param>
    /// <param name="_autoGC"></param>
    public static void UpdateRecycleSetting(int _releaseThreshold, float _checkInternal, float _wasteSleepTime, bool _autoGC)
    {
        // The interval and sleep times are passed through unchanged, so their units are whatever
        // the pool manager expects.
        BGObjectPoolManager.Instance.UpdateRecycleSetting(_releaseThreshold, _checkInternal, _wasteSleepTime, _autoGC);
    }

    /// <summary>
    /// 是否显示FOW图层
    /// </summary>
    /// <param name="isShow"></param>
    public static void ShowFOW(bool isShow)
    {
        // All three objects are found by name or path in the scene. Any that are missing are
        // skipped, so the method does nothing harmful when no FOW setup is loaded.
        GameObject fowSystem = GameObject.Find("FowSystem");
        GameObject fowCamera = GameObject.Find("/CamPosCtrl/mainCamera");
        GameObject fowQuad = GameObject.Find("FowSystem/FowQuad");

        UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion SSAOCtrl = (fowCamera == null) ? null : fowCamera.GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion>();
        // Screen-space ambient occlusion on the main camera is switched off whether isShow is true
        // or false.
        if (SSAOCtrl != null)
        {
            SSAOCtrl.enabled = false;
        }

        FOWSystem fowCom = (fowSystem == null) ? null : fowSystem.GetComponent<FOWSystem>();
        FOWEffect effCom = (fowCamera == null) ? null : fowCamera.GetComponent<FOWEffect>();
        MeshRenderer quadCom = (fowQuad == null) ? null : fowQuad.GetComponent<MeshRenderer>();

        if (effCom != null)
            effCom.enabled = isShow;
        if (fowCom != null)
            fowCom.enabled = isShow;
        if (quadCom != null)
            quadCom.enabled = isShow;
    }

    public static void HideFpsLable(bool bHide)
    {
        FPSPrinter.SetCloseFpsLable(bHide);
    }

    public static void HideOtherUIItem(Transform transNode, string strName, bool bHide)
    {
        if (transNode == null)
        {
            return;
        }

        // Only direct children are visited. The child with the given name is always activated, and
        // the others are hidden when bHide is true and shown when it is false. For example, with
        // children "A", "B" and the name "B", hiding gives A off and B on.
        for (int i = 0; i < transNode.childCount; i++)
        {
            Transform cNode = transNode.GetChild(i);
            if (cNode.name == strName)
            {
                cNode.gameObject.SetActive(true);
            }
            else if (bHide)
            {
                cNode.gameObject.SetActive(false);
            }
            else
            {
                cNode.gameObject.SetActive(true);
            }
        }

        // The parent node is activated last, so the chosen child becomes visible even if the
        // parent was hidden before.
        transNode.gameObject.SetActive(true);
    }

    public static string StringToBase64(string originStr)
    {
        // Encodes with Encoding.Default, the same encoding ResLoadBinary uses to decode. A
        // different encoding on the other side would give different bytes.
        return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(originStr));
    }


    public static bool UnityObjectIsValid(object obj)
    {
        // Non-null objects must be Unity objects. The cast below throws for any other type.
        if (obj == null)
        {
            return false;
        }

        //unity的重载是在c#的object下进行的，如果先判定ret1就会自动调用c#的判定方法，而不是unity改写的方法。
        UnityEngine.Object retObj = (UnityEngine.Object)obj;
        if (retObj == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 添加表到BGConfigMgr
    /// </summary>
    /// <param name="name"></param>
    /// <param name="config"></param>
    public static void AddConfig(string name, object config)
    {
        // Registers a single named table with the config manager. AddConfigs below takes a whole
        // table of tables from the script side.
        U1G.BGConfigManager.AddConfig(name, config);
    }
    /// <summary>
    /// 添加表到BGConfigMgr
    /// </summary>
    /// <param name="configs"></param>
    public static void AddConfigs(LuaInterface.LuaTable configs)
    {
        U1G.BGConfigManager.AddDoubleConfigByLuaTable(configs);
    }


    /// <summary>
    /// 判断某一个坐标是否被FOW遮挡
    /// </summary>
    /// <returns></returns>
    public static bool PtInFow(float x, float y, float z)
    {
        // Returns false when no FOW system exists, so every point then counts as not covered.
        FOWSystem fowSys = FOWSystem.instance;
        if (fowSys == null)
        {
            return false;
        }
        // A point is covered exactly when the FOW system reports it as not visible.
        return !fowSys.IsVisible(new Vector3(x, y, z));
    }

    /// <summary>
    /// 设置范围技能图
    /// </summary>
    /// <param name="obj">技能表测试prefab</param>
    /// <param name="drawType">1多边形，2扇形</param>
    /// <param name="param1">一个参数待定</param>
    /// <param name="param2">两个参数待定</param>
    /// <param name="color">技能边缘颜色 多边形生效</param>
    public static void SetDrawPolygonParam(GameObject obj, int drawType, float param1, float param2, Color color, Vector3 targetPos)
    {
    }

    public static void AudioSetMusicSceneObj(GameObject musicObj, GameObject sceneObj)
    {
        AudioManager.Instance.SetMusicSceneObj(musicObj, sceneObj);
    }

    //播放声音
    public static uint PlaySoundEvent(string eventName, GameObject obj)
    {
        // The returned number is whatever the audio manager returns for the event it started.
        return AudioManager.Instance.PlaySoundEvent(eventName, obj);
    }

    public static void PlaySoundEventIfEnd(string eventName, GameObject obj)
    {
        AudioManager.Instance.PlaySoundEventIfEnd(eventName, obj);
    }

    //暂停播放声音
    public static void StopAudio(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        // Stops the sounds tied to this object only. StopAllAudio below stops every sound.
        AudioManager.Instance.Stop(obj);
    }

    //暂停播放声音
    public static void StopAllAudio()
    {
        AudioManager.Instance.StopAll();
    }

    public static void SetState(string groupName, string stateName, GameObject obj)
    {
        AudioManager.Instance.SetState(groupName, stateName, obj);
    }

    public static void SetSwitch(string switchGroup, string switchState, GameObject obj)
    {
        AudioManager.Instance.SetSwitch(switchGroup, switchState, obj);
    }

    public static uint SetRTPCValue(string rtpcName, float rtpcValue)
    {
        // Sets a global audio parameter that applies to all objects, not to one object.
        return AudioManager.Instance.SetRTPCValue(rtpcName, rtpcValue);
    }


    //设置游戏物体为场景内特效类型物体
    public static void GObjInitAsEfx(GameObject obj)
    {
        // Adds U1SceneObj only when it is missing, so repeated calls do not stack duplicate
        // components.
        if (obj != null && obj.GetComponent<U1SceneObj>() == null)
        {
            obj.AddComponent<U1SceneObj>();
        }
    }

    public static void CreateBullet(BulletConf conf)
    {
        if (conf == null)
        {
            return;
        }
        // Bullets are created only when the shared bullet manager exists. Otherwise the call does
        // nothing. The following Create*Bullet methods differ only in the bullet type they pass.
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
        if (mgr != null)
        {
            mgr.CreateBullet(BULLET_TYPE.NORM, conf);
        }
    }

    public static void CreateCurveBullet(BulletConf conf)
    {
        if (conf == null)
        {
            return;
        }
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
        if (mgr != null)
        {
            mgr.CreateBullet(BULLET_TYPE.CURVE, conf);
        }
    }

    public static void CreateTrackBullet(BulletConf conf)
    {
        if (conf == null)
        {
            return;
        }
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
        if (mgr != null)
        {
            mgr.CreateBullet(BULLET_TYPE.TRACK, conf);
        }
    }

    public static void CreateTruntBullet(BulletConf conf)
    {
        if (conf == null)
        {
            return;
        }
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
        if (mgr != null)
        {
            mgr.CreateBullet(BULLET_TYPE.TAUNT, conf);
        }
    }

    public static void CreateEjectionBullet(BulletConf conf)
    {
        if (conf == null)
        {
            return;
        }
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
        if (mgr != null)
        {
            mgr.CreateBullet(BULLET_TYPE.EJECTION, conf);
        }
    }

    public static void InstanceBulletObjMgr()
    {
        // Only reads the shared bullet manager field. Anything this triggers depends on how
        // U1G.s_bulletMgr is defined.
        BGBulletObjMgr mgr = U1G.s_bulletMgr;
    }

    public static void UpdateResCacheSetting()
    {
        BGResCacheManager.Instance.UpdateQuality();
    }

    public static void ReleaseResCache()
    {
        BGResCacheManager.Instance.Release();
    }

    public static void ReleaseUnusedResInsts(string path, int resType)
    {
        // The path is first resolved through the resource cache for this resource type, so the
        // pool releases instances under the same key it stored them with.
        string actualPath = BGResCacheManager.Instance.GetResPath(path, (BGPoolEntry.ResType)resType);
        BGObjectPoolManager.Instance.ReleaseUnusedObjectInsts(actualPath);
    }

    public static void ReleaseUnusedSpecifyTypeObjects(int resType, bool immediately)
    {
        BGObjectPoolManager.Instance.ReleaseUnusedSpecifyTypeObjects((BGPoolEntry.ResType)resType, immediately);
    }

    public static void SetOutCameraOptimize(bool isOpt)
    {
        U1G.BGConfigManager.isOutCameraOpt = isOpt;
    }

    public static void SetLogicSpeedScale(float scale)
    {
        // The same scale is written to both animation controller types, so legacy and
        // Animator-driven units stay in step.
        BGCUAnimStateCtrl.sGlobalGenericSpeed = scale;
        BGCUAnimatorController.sGlobalGenericSpeed = scale;
    }

    //单位展示时保留的组件类型
    private static string [] unitShowCompWhiteList = new string[] {

    };
    public static void GObjInitAsUnitShow(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // The component cache is looked up by the object. Without one, nothing is changed.
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(obj);
        if (compCache != null)
        {
            //死亡淡出自动重置物理
            BGCURagdollController ragdollCtrl = compCache.CRagdollCtrl;
            if (ragdollCtrl == null)
            {
                // When the cache has no ragdoll controller, a new one is built from the cache so
                // that the two flags below can be set.
                ragdollCtrl = new BGCURagdollController(compCache);
            }
            ragdollCtrl.autoDiableRagdoll = true;
            ragdollCtrl.enablePhysics = false;

			//Reset动画控制器
			if(compCache.CAnimatorController != null)
			{
				compCache.CAnimatorController.OnReset();
			}

            //根据白名单过滤掉不需要的组件
            var fields = compCache.GetType().GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                //只针对组件和组件基类,其他组件保留
                Type parentType = fields[i].FieldType.BaseType;
                if (parentType.Equals(typeof(BGCUCompElement)) 
                    || parentType.Equals(typeof(UnityEngine.MonoBehaviour))
                    || parentType.Equals(typeof(WELLANOMonoBehaviour)) )
                {
                    bool isWl = false;
                    string fName = fields[i].FieldType.Name;
                    for(int j=0;j<unitShowCompWhiteList.Length;j++)
                    {
                        if(unitShowCompWhiteList[j] == fName)
                        {
                            isWl = true;
                            break;
                        }
                    }
                    //不是白名单则置空
                    if (!isWl)
                    {
                        fields[i].SetValue(compCache, null);
                    }
                }
            }
        }
    }


    public static bool HasNamedChild(Transform trans, string childName)
    {
        bool hasFind = false;
        // Checks direct children only. Grandchildren with that name are not found.
        for (int i = 0; i < trans.childCount; i++)
        {
            if (trans.GetChild(i).name == childName)
            {
                hasFind = true;
                break;
            }
        }

        return hasFind;
    }

    public static void SetGameObjectLayer(GameObject obj, int layer)
    {
        // Uses an explicit stack instead of recursion, so deep hierarchies cannot overflow the
        // call stack. Every descendant, active or not, gets the layer.
        Stack<Transform> gameobjectStack = new Stack<Transform>();
        gameobjectStack.Push(obj.transform);

        while (gameobjectStack.Count > 0)
        {
            Transform trans = gameobjectStack.Pop();
            trans.gameObject.layer = layer;
            for (int i = 0; i < trans.childCount; ++i)
            {
                gameobjectStack.Push(trans.GetChild(i));
            }
        }
    }

    public static void ChangeUnitMtrl(GameObject unitObj, string mtrlPath)
    {
        MaterialController mc = unitObj.GetComponent<MaterialController>();
        if (mc == null)
        {
            mc = unitObj.AddComponent<MaterialController>();
        }

        // When the controller does not walk the full hierarchy, its material cache is dropped and
        // rebuilt before the swap, so newly added renderers are included.
        if(!mc.deepTraversal)
        {
            mc.DestroyCacheMaterials();
            mc.CacheMaterials(true);
        }

        mc.ChangeStandardMaterial(mtrlPath);
    }

    public static void SetParticleSkinnedMeshAttractor(GameObject efx, GameObject target)
    {

    }

    // 重置Gameobject的材质控制器
    public static void ResetGameObjectMatCtrl(GameObject go)
    {
        MaterialController matCtrl = go.GetComponent<MaterialController>();
        if (matCtrl != null)
        {
            // Each MaterialController helper does nothing when the object has no controller. None
            // of them adds one, unlike ChangeUnitMtrl.
            matCtrl.Reset();
        }
    }

    public static void SetGameObjectColorWithMatCtrl(GameObject go, Color color)
    {
        MaterialController matCtrl = go.GetComponent<MaterialController>();
        if (matCtrl != null)
        {
            matCtrl.ChangeColor(color);
        }
    }

    public static void SetGameObjectMainTextureWithMatCtrl(GameObject go, Texture2D tex)
    {
        MaterialController matCtrl = go.GetComponent<MaterialController>();
        if (matCtrl != null)
        {
            matCtrl.ChangeMainTexture(tex);
        }
    }


    /// <summary>
    /// 在不调用manual sprite的情况下计算text的长度
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static float GetTextLength(GameObject go)
    {
        UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text>();
        if (text != null)
        {
            Font font = text.font;
            // Ensures the glyphs for this text are in the font texture. Without this,
            // GetCharacterInfo can fail for characters not yet rendered and report no advance.
            font.RequestCharactersInTexture(text.text, text.fontSize, text.fontStyle);

            CharacterInfo info = new CharacterInfo();
            char[] chars = text.text.ToCharArray();

            float len = 0f;

            // The total is in font pixels at the Text's font size. Canvas scale and rich-text tags
            // are not taken into account.
            foreach (var ch in chars)
            {
                font.GetCharacterInfo(ch, out info, text.fontSize);
                len += info.advance;
            }
            return len;
        }
        return 0f;
    }

    public static Transform GetAnchorPoint(Transform target, string anchor)
    {
        // A depth-first search with a stack. The children are pushed in order, so the last child
        // is searched first. When names repeat, the match from the later child subtree is
        // returned, and the root itself is checked first.
        Stack<Transform> gameobjectStack = new Stack<Transform>();
        gameobjectStack.Push(target);

        while (gameobjectStack.Count > 0)
        {
            Transform trans = gameobjectStack.Pop();
            if (trans.name == anchor)
            {
                return trans;
            }
            for (int i = 0; i < trans.childCount; ++i)
            {
                gameobjectStack.Push(trans.GetChild(i));
            }
        }
        return null;
    }

    public static void SetEfxToAnchor(GameObject target, GameObject efx, string anchor, int boolAttr)
    {
        Transform anchorTrans = null;
        // An empty anchor name attaches the effect to the target's root. A name that is not found
        // falls back to the root as well.
        if (anchor == string.Empty)
        {
            anchorTrans = target.transform;
        }
        else
        {
            anchorTrans = LuaUtil.GetAnchorPoint(target.transform, anchor);
            if (anchorTrans == null)
            {
                anchorTrans = target.transform;
            }
        }
        // The effect is parented first, so the GObjSetPosition call that follows sets a local
        // position of zero and places the effect exactly on the anchor.
        efx.transform.parent = anchorTrans;
        GObjSetPosition(efx, 0f, 0f, 0f);
        if (ParseBoolAttr(boolAttr, U1AETABoolAttr.ROTATION))
        {
            efx.transform.localRotation = Quaternion.identity;
        }
        // Runs after the rotation reset and before the scale reset, so the effect controller
        // exists before the scale is reset.
        LuaUtil.PrefabReset(efx);
        if (ParseBoolAttr(boolAttr, U1AETABoolAttr.SCALE))
        {
            efx.transform.localScale = Vector3.one;
        }
        // Without the FOLLOW flag, the effect is detached again. Setting parent to null keeps its
        // world pose, so it stays at the anchor but no longer moves with it.
        if (!ParseBoolAttr(boolAttr, U1AETABoolAttr.FOLLOW))
        {
            efx.transform.parent = null;
        }
    }

    public static bool ParseBoolAttr(int boolAttr, U1AETABoolAttr mask)
    {
        // True when the mask's bits overlap boolAttr. For example, with a mask value of 4,
        // boolAttr 6 gives 6 & 4 = 4, so true, while boolAttr 3 gives 0, so false.
        return (boolAttr & (int)mask) > 0 ? true : false;
    }

    ///在对象本身及孩子上关闭阴影投射
    public static void DisableCastShadow(GameObject unit)
    {
        // Includes renderers on active children only. GetComponentsInChildren skips inactive
        // objects by default.
        Renderer[] all = unit.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < all.Length; i++)
        {
            all[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }
    }

    public static bool LoadAssetBundleFromFile()
    {
        return true;
    }

    public static void RemoveChildContainName(GameObject parent, string childName)
    {
        // Walks from the last child to the first. The name test is a substring match, so "fx" also
        // removes "fx_old". Destroy takes effect at the end of the frame.
        for (int i = parent.transform.childCount - 1; i >= 0; --i)
        {
            if (parent.transform.GetChild(i).name.Contains(childName))
            {
                UnityEngine.Object.Destroy(parent.transform.GetChild(i).gameObject);
            }
        }
    }
    #endregion

    public static String[] GetCommandlineArgs()
    {
        return Environment.GetCommandLineArgs();
    }

    public static string GetIntentExtraString(string key)
    {
        string value = string.Empty;
        // Uses Android's Java bridge to read a string extra from the current activity's launch
        // intent. An empty string is returned when the extra is absent.
        AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jClass.GetStatic<AndroidJavaObject>("currentActivity");
        // 获取传递的参数，首先获取intent
        AndroidJavaObject intent = activity.Call<AndroidJavaObject>("getIntent");
        bool isHave = intent.Call<bool>("hasExtra", key);
        if (isHave)
        {
            AndroidJavaObject extras = intent.Call<AndroidJavaObject>("getExtras");
            value = extras.Call<string>("getString", key);
        }
        WELLANOLog.LogImpt("GetIntentExtraString " + key + ": " + value);
        return value;
    }

    public static int GetLuaMem()
    {
        // Integer division turns KB into whole MB and drops the rest. For example, 3000 KB gives
        // 2.
        return GSEG.LuaScriptMgr.GetGCTotalMemKB() / 1024;
    }

    public static UInt32 GetMonoUsedSize()
    {
        // Bytes are divided twice by 1024 and the fraction is dropped. For example, 5,500,000
        // bytes gives 5 MB.
        return UnityEngine.Profiling.Profiler.GetMonoUsedSize() / 1024 / 1024;
    }

    public static int GetSystemLangage()
    {
        return (int)Application.systemLanguage;
    }

    public static int GetLanguageType()
    {
        return StringMapUtil.CurLanguageType;
    }

    public static void SetLanguageType(int type)
    {
        StringMapUtil.CurLanguageType = type;
    }

    public static int GetLanguageTypeByIndex(int index)
    {
        // index must be within the valid-language list, or the indexer throws.
        return StringMapUtil.VaildLanguageList[index].code;
    }

    public static int GetLanguageIndexByType(int type)
    {
        // Returns the position of the first entry with that language code. An unknown code gives
        // 0, the same as the first entry, so a 0 result does not prove a match.
        for (int i = 0; i < StringMapUtil.VaildLanguageList.Count; ++i)
        {
            if (StringMapUtil.VaildLanguageList[i].code == type)
            {
                return i;
            }
        }
        return 0;
    }

    public static void SetMirrorEnable(bool val)
    {
        //AR模式下镜像设为不可用
        if (LuaARUtil.IsARMode())
        {
            val = false;
        }
        BattleLogicUtil.mirrorEnable = val;
    }

    public static int GetCachedUnitGOCount()
    {
        return BGResCacheManager.Instance.GetCachedUnitGOCount();
    }

    public static int GetCachedEfxGOInstCount()
    {
        return BGResCacheManager.Instance.GetCachedEfxGOInstCount();
    }

    public static int BGObjectPoolGetCountByType(int restype)
    {
        return BGObjectPoolManager.Instance.GetCountByType(restype);
    }

    public static int BGObjectPoolGetPoolCountByType(int restype)
    {
        return BGObjectPoolManager.Instance.GetPoolCountByType(restype);
    }

    public static BGPoolRecycleInfo BGObjectPoolGetRecycleInfo()
    {
        return BGObjectPoolManager.Instance.GetRecycleInfo();
    }

    public static bool BGObjectPoolCheckRecycleDone()
    {
        return BGObjectPoolManager.Instance.CheckRecycleDone();
    }

    public static void BGObjectPoolResetRecycleInfo()
    {
        BGObjectPoolManager.Instance.ResetRecycleInfo();
    }

    public static void KillAllDoTweenAnimation()
    {
        // Kills every DOTween tween in the game, not only those on one object.
        DG.Tweening.DOTween.KillAll();
    }

    public static void AnimatorEnable(Animator animator, bool enable)
    {
        if (animator != null)
        {
            animator.enabled = enable;
        }
    }

    public static void LanguageRestart()
    {
        // Changing the language goes through the same restart path as ApplicationRestart.
        ApplicationRestart();
    }

    public static void ApplicationQuit()
    {
        Application.Quit();
	}

    public static void StartProcess(string fileName, string args)
    {
        // Resolves the file name to a full path and uses the executable's own folder as the
        // working directory, so relative paths inside the started program resolve from there.
        string FilePath = System.IO.Path.GetFullPath(fileName);
        System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
        start.FileName = FilePath;
        // Arguments are set only when the string is not empty. The process handle is not kept, so
        // the caller cannot wait for the process or read its output.
        if (args.Length > 0)
        {
            start.Arguments = args;
        }
        start.UseShellExecute = false;
        start.WorkingDirectory = System.IO.Path.GetDirectoryName(FilePath);
        System.Diagnostics.Process proc = System.Diagnostics.Process.Start(start);
    }

    public static void Alarm()
    {
        WELLANOJavaBridge.CallStaticVoidMethod("com.jaltenex.wellano.AndroidUtil", "deviceVibrate");
    }

    public static void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    public static void ApplicationRestart()
    {
        // The flag is set before the main object is looked up, so IsGameRestart reports true even
        // when no restart could be started.
        isRestart = true;
        // The restart is handed to the U1Main component on the root object named "u1main". If that
        // object or the component is missing, nothing further happens.
        GameObject u1main = GameObject.Find("/u1main/");
        if (u1main == null)
        {
            return;
        }
        U1Main main = u1main.GetComponent<U1Main>();
        if (main == null)
        {
            return;
        }
        main.OnGameRestart();
    }

    public static bool IsGameRestart()
    {
        return isRestart;
    }

    public static void SetFixedTimeStep(float step)
    {
        // Changes Unity's physics step length for every FixedUpdate. For example, 0.02 gives 50
        // steps per second.
        Time.fixedDeltaTime = step;
    }

    public static void EnableBehaviour(GameObject node, string compName, bool enable)
    {
        if (node == null)
        {
            return;
        }

        // The component is looked up by type name as a string. Components that are not Behaviours,
        // such as a Transform, give null and are left untouched.
        Behaviour comp = node.GetComponent(compName) as Behaviour;
        if (comp != null)
        {
            comp.enabled = enable;
        }
    }

    public static void SetSceneCubemap(string assetPath)
    {
        var cubemap = BGObjectPoolManager.Instance.LoadAsset<Cubemap>(assetPath);

        // Switches reflections to the custom cubemap. RemoveSceneCubemap only clears the cubemap
        // and leaves the reflection mode set to Custom.
        RenderSettings.defaultReflectionMode = UnityEngine.Rendering.DefaultReflectionMode.Custom;
        RenderSettings.customReflection = cubemap;
    }

    public static void RemoveSceneCubemap()
    {
        RenderSettings.customReflection = null;
    }

    public static void AutoSetDisplayQuality()
    {
        try
        {
            // If the test prefab cannot be instantiated, or anything here throws, the script-side
            // quality setter is called with a fixed default device score. When the object is
            // created, this method does nothing further with it.
            var obj = BGObjectPoolManager.Instance.InstantiateGameObject("Prefab/UIPrefab/UIGraphicTest/DevicePerformTest");
            if (obj == null)
            {
                GSEG.LuaScriptMgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", new WELLANOPerformTestUtil.DeviceScore(200, 0, WELLANOPerformTestUtil.DeviceScore.PipeType.PT_Unknown, 2000));
            }
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
            GSEG.LuaScriptMgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", new WELLANOPerformTestUtil.DeviceScore(200, 0, WELLANOPerformTestUtil.DeviceScore.PipeType.PT_Unknown, 2000));
        }
    }

    public static void SetBloomAndFlareQuality(int level)
    {
        UnityStandardAssets.ImageEffects.BloomAndFlares.QualityLevel = level;
    }

    public static float GetBatteryLevel()
    {
        // Unity reports a value from 0 to 1, or -1 when the battery level is not available.
        return UnityEngine.SystemInfo.batteryLevel;
    }

    public static int GetBatteryStatus()
    {
        return (int)UnityEngine.SystemInfo.batteryStatus;
    }


    public static void SetUnitResQualityLevel(int level)
    {
         BGResCacheManager.Instance.SetUnitResQualityLevel(level);
    }

    public static void SetEfxResQualityLevel(int level)
    {
        BGResCacheManager.Instance.SetEfxResQualityLevel(level);
    }

    public static void ShowCustomString(string key,string content)
    {
        FPSPrinter.AddCustomString(key, content);
    }

    public static bool IsSupportTextureFormat(int type)
    {
        return UnityEngine.SystemInfo.SupportsTextureFormat((UnityEngine.TextureFormat)type);
    }

    public static string EnSpace2NoBreakSpace(string input)
    {
        // Replaces every ASCII space with a no-break space (U+00A0), so text layout does not wrap
        // lines at those spaces.
        return input.Replace(" ", "\u00A0");
    }

    public static void EnableMultiSameBuff(int enable)
    {
        // Only the value 1 turns this on. For example, 2 counts as off.
        BGResCacheManager.Instance.multiSameBuff = enable == 1;
    }

    public static void LimitedBuffSameTime(int limit)
    {
        BGResCacheManager.Instance.limitedBuffSameTime = limit;
    }

    public static void EnableMaxEfxLimit(int limit)
    {
        //参数小于0表示关闭这个检查
        if(limit < 0)
        {
            // A negative limit is stored as Int32.MaxValue, so no effect count can reach it.
            limit = Int32.MaxValue;
        }
        BGResCacheManager.Instance.maxSameEfxLimit = limit;
    }

    public static void StartHuaweiOpSync()
    {
        string channel = LuaUtil.GetGameChannel();
        // Runs only when the game channel matches this fixed channel name, ignoring case. On other
        // channels the start, stop and update helpers do nothing.
        if(channel.Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            HuaweiOptimizer.Instance.StartSync();
        }
    }

    public static void StopHuaweiOpSync()
    {
        string channel = LuaUtil.GetGameChannel();
        if (channel.Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            HuaweiOptimizer.Instance.StopSync();
        }
    }

    public static void UpdateHuaweiOpInfo(string key, string value)
    {
        string channel = LuaUtil.GetGameChannel();
        if (channel.Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            // The key picks which field of the optimizer's state receives the value. Unknown keys
            // are ignored. Convert throws a FormatException for text that cannot be parsed, for
            // example "abc" for an int field.
            switch (key)
            {
                case "sceneID":
                    HuaweiOptimizer.gameStateInfo.sceneID = Convert.ToInt32(value);
                    break;
                case "level":
                    HuaweiOptimizer.gameStateInfo.level = Convert.ToInt32(value);
                    break;
                case "fps":
                    HuaweiOptimizer.gameStateInfo.fps = Convert.ToDouble(value);
                    break;
                case "objectCount":
                    HuaweiOptimizer.gameStateInfo.objectCount = Convert.ToInt32(value);
                    break;
                case "effect":
                    HuaweiOptimizer.gameStateInfo.effect = Convert.ToInt32(value);
                    break;
                case "safePowerMode":
                    HuaweiOptimizer.gameStateInfo.safePowerMode = Convert.ToBoolean(value);
                    break;
                case "latency":
                    HuaweiOptimizer.gameStateInfo.latency = Convert.ToInt32(value);
                    break;
                case "loading":
                    HuaweiOptimizer.gameStateInfo.loading = Convert.ToBoolean(value);
                    break;
                case "updatebycsharp":
                    HuaweiOptimizer.updateByCSharp = Convert.ToBoolean(value);
                    break;
                default:
                    break;
            }
        }
    }

    public static void SetAmbient(string color)
    {
        SceneInfoLoader.SetAmbientColor(color);
    }

    public static void SceneEffectQuality(int quality)
    {
        SceneInfoLoader.SetSceneEffect(quality);
    }

    public static void SetCrashWord(string s)
    {
        // The crash message is handed to the crash window's singleton.
        UILuaCrashEditorWnd wnd = UILuaCrashEditorWnd.Instance();
        wnd.SetCrashMsg(s);
    }


    /// <summary>
    /// 清理完全新版本的飘字缓存
    /// </summary>
    public static void FlyFontMgrRelease()
    {
        // The fly-font manager is looked up on the UI camera object. If either is missing, nothing
        // is released.
        UnityEngine.GameObject uiCameraObj = U1SceneObjs.UICamera;
        if(uiCameraObj != null)
        {
            UIBattleFlyFontMgr_NEW fontMgr = uiCameraObj.transform.GetComponent<UIBattleFlyFontMgr_NEW>();
            if(fontMgr != null)
            {
                fontMgr.Release();
            }
        }
    }


    /// <summary>
    /// 射线检测
    /// </summary>
    /// <param name="camera"></param>
    /// <param name="screenPos"></param>
    /// <param name="maxDistance"></param>
    /// <returns></returns>
    public static RaycastHit[] RaycastObjs(Camera camera,Vector2 screenPos,float maxDistance)
    {
        Ray ray = camera.ScreenPointToRay(screenPos);
        //射线检测场景内的物体
        RaycastHit[] hits = Physics.RaycastAll(ray, maxDistance);
        if(hits!=null)
        {
            return hits;
        }
        return null;
    }


    public static void EnableCamera(string cameraPath, bool enable,string depName)
    {
        if (string.IsNullOrEmpty(cameraPath))
        {
            WELLANOLog.LogImpt("Camera path null! Dep by " + depName);
            return;
        }
        // The camera object is found by path or name. Missing objects are logged with the
        // dependency name and skipped.
        GameObject cameraObj = GameObject.Find(cameraPath);
        if (cameraObj == null)
        {
            WELLANOLog.LogImpt("Can't find Camera " + cameraPath + " dep by " + depName);
            return;
        }

        // Adds AutoManageCamera when it is missing. The enable request is passed on together with
        // depName, so the manager knows which dependency asked.
        var autoCamera = cameraObj.GetComponent<AutoManageCamera>();
        if(autoCamera == null)
        {
            autoCamera = cameraObj.AddComponent<AutoManageCamera>();
        }

        autoCamera.EnableCamera(enable, depName);
    }

    public static GameObject [] FindGameObjectsWithTag(string tagName)
    {
        return GameObject.FindGameObjectsWithTag(tagName);
    }

    public static void EnableCameraByRef(Camera camera, bool enable, string depName)
    {
        if (camera == null)
        {
            WELLANOLog.LogImpt("Camera path null! Dep by " + depName);
            return;
        }

        var autoCamera = camera.GetComponent<AutoManageCamera>();
        if (autoCamera == null)
        {
            autoCamera = camera.gameObject.AddComponent<AutoManageCamera>();
        }

        autoCamera.EnableCamera(enable, depName);
    }

    /// <summary>
    /// 适配分辨率
    /// </summary>
    /// <param name="designWidth"></param>
    /// <param name="designHeight"></param>
    public static void SetMobileScaleResolution(int designWidth, int designHeight)
    {
        PerformanceCtrl.MobileScaleResolution(designWidth, designHeight);
    }

    /// <summary>
    /// 获取安卓系统版本号
    /// </summary>
    public static int GetAndroidSDKVersion()
    {
        // Only Android queries Build.VERSION.SDK_INT through the Java bridge. Every other platform
        // returns 0.
        if (GetPlatform() == "android")
        {
            using (AndroidJavaClass androidVer = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                return androidVer.GetStatic<int>("SDK_INT");
            }
        }

        return 0;
    }

    public static void ErrorMgrSetUserID(string userID)
    {
        U1G.U1ErrorMgr.SetUserId(userID);
    }

    /// <summary>
    ///检查设备图像功能支持
    /// </summary>
    public static int GetSupportedGraphicFeatures()
    {
        // Packs nine capability checks into one bit mask, one bit each. For example, a device with
        // instancing and compute shaders but nothing else returns 1 | 2 = 3.
        int i = (SystemInfo.supportsInstancing ? 1 : 0) | 
                   (SystemInfo.supportsComputeShaders ? 2 : 0) |
                   (SystemInfo.supports2DArrayTextures ? 4 : 0)|
                   (SystemInfo.supportsMotionVectors ? 8 : 0) |
                   (SystemInfo.supportsSparseTextures ? 16 : 0) |
                   (SystemInfo.supports3DRenderTextures ? 32 : 0) | 
                   (SystemInfo.SupportsRenderTextureFormat(UnityEngine.RenderTextureFormat.RFloat) ? 64 : 0) | 
                   (SystemInfo.SupportsTextureFormat(UnityEngine.TextureFormat.RGBAHalf) ? 128 : 0) | 
                   (SystemInfo.SupportsTextureFormat(UnityEngine.TextureFormat.RGBAFloat) ? 256 : 0);

        return i;
    }

	//判断是否重启
	private static bool isRestart = false;
}
