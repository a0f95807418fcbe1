/*
 * Draws a trail of fading afterimages of a skinned character as one combined mesh. Init bakes the
 * current pose, builds a mesh holding ghostCount copies of it, and assigns a copied material and a
 * property block. Each LateUpdate adds to the elapsed time and lets StageCheck close at most one
 * timed stage. It then either rewrites the slot at pointer with a fresh bake and transform, or
 * only ages and shifts every copy. Per-ghost alpha, transforms and facing live in shared arrays
 * that SetGhostMatByBlock uploads to the shader. SetBaseData must be followed by Init before
 * anything is drawn, and the stop/move callbacks drive the interrupt and restart alpha stages.
 */
using System;
using System.Collections.Generic;
using GSFXUtil;
using UnityEngine;


namespace GSGhostShadow
{
    /// <summary>
    /// Implements the stop and move callbacks of GSFXCustomFuncInterface; all other work happens
    /// when Unity calls LateUpdate.
    /// </summary>
    public class GSGhostShadowRenderer : WELLANOMonoBehaviour, GSFXUtil.GSFXCustomFuncInterface
    {
        #region 公开字段
        [Tooltip("需要生成残影的物体的 SkinnedMeshRenderer 组件")]
        public SkinnedMeshRenderer skinnedMeshRenderer;

        [Tooltip("残影物体，必须要有 MeshFilter 和 MeshRenderer 组件")]
        public Transform ghost;

        [Tooltip("需要生成残影的物体的 root 节点")]
        public Transform rootNode;

        /// <summary>
        /// Init recomputes this as maxLiveTime / intervalTime rounded up and capped at 20, so the
        /// initial 5 is replaced; the defaults 3 / 0.25 give 12.
        /// </summary>
        protected int ghostCount = 5;
        
        [Tooltip("生成残影的间隔时间")]
        public float intervalTime = 0.25f;

        [Tooltip("单个残影的最大存活时间")]
        public float maxLiveTime = 3f;
        
        [Tooltip("残影的瞬时移动速度，正值表示向单位背面位移")]
        public float ghostMoveSpeed = 0.5f;

        [Tooltip("残影的固定偏移，正值表示向单位背面偏移，可避免残影生成时与单位重叠")]
        public float fixedOffset = 0.15f;

        /// <summary>
        /// Sampled at liveTime / maxLiveTime for each ghost; with the default keys a ghost reaches
        /// zero at 0.75, which is 2.25 s when maxLiveTime is 3.
        /// </summary>
        public AnimationCurve ghostAlphaCurve = new AnimationCurve(
            new Keyframe(0f, 1f),
            new Keyframe(0.75f, 0f));


        #endregion

        #region 保护字段

        protected Transform target;
        /// <summary>
        /// One mesh reused by every BakeMesh call, so targetMesh, which points to the same object,
        /// always holds the latest baked pose.
        /// </summary>
        private Mesh tempBakedMesh;
        protected Mesh targetMesh;
        protected MeshFilter ghostMeshFilter;
        protected MeshRenderer ghostMeshRenderer;

        /// <summary>
        /// timeACC counts time since the last spawn and is set back to 0 on each spawn;
        /// timeACC4duration is total elapsed time, reset only by CleanData, and drives every stage.
        /// </summary>
        protected float timeACC = 0f;
        protected float timeACC4duration = 0f;
        protected float duration = 0f;
        protected bool loopPlay = false;
        protected bool playOverIfNotLoop;

        /// <summary>
        /// Each is set once by StageCheck when its threshold is reached and is cleared again only
        /// by CleanData.
        /// </summary>
        protected bool startStageOver = false;
        protected bool normalStageOver = false;

        protected float normalStageDuration = 0f;
        protected float startStageDuration = 0f;
        protected float endStageDuration = 0f;

        /// <summary>
        /// Each stage curve is sampled with a progress value clamped to 0..1, and its result
        /// multiplies the alpha of every ghost.
        /// </summary>
        protected AnimationCurve overAllAlphaAtStart = new AnimationCurve(
            new Keyframe(0f, 0f),
            new Keyframe(1f, 1f));

        protected AnimationCurve overAllAlphaAtEnd = new AnimationCurve(
            new Keyframe(0f, 1f),
            new Keyframe(1f, 0f));


        protected AnimationCurve overAllAlphaAtInterrupt = new AnimationCurve(
            new Keyframe(0f, 1f),
            new Keyframe(1f, 0f));

        protected AnimationCurve overAllAlphaAtRestart = new AnimationCurve(
            new Keyframe(0f, 1f),
            new Keyframe(1f, 1f));


        /// <summary>
        /// The two timestamps copy timeACC4duration when a stop or move callback arrives, so stage
        /// progress is measured from that moment.
        /// </summary>
        protected bool allowInterrupt = false;
        protected float timeWhenUnitStop = 0f;
        protected float timeWhenUnitStartWalk = 0f;
        protected float interruptStageDuration = 0f;
        protected bool interruptStageOver = false;
        protected float restartStageDuration = 0f;
        protected bool restartStageOver = false;

        /// <summary>
        /// Slot overwritten by the next spawn; it cycles through 0..ghostCount-1, so once every
        /// slot has been used it always points at the oldest ghost.
        /// </summary>
        protected int pointer;
        protected Matrix4x4 tempL2Wmatrix;
        /// <summary>
        /// Tell SetGhostMatByBlock which arrays need re-uploading; it clears both after each
        /// upload.
        /// </summary>
        protected bool L2WmatrixArrayIsDirty = false;
        protected bool targetForwardArrayIsDirty = false;

        private Vector3[] array_ghostMeshVerts;
        private Vector3[] array_ghostMeshNormals;
        private Color[] array_ghostMeshVertColor;
        #endregion

        #region 第 2.0 步 ，源残影材质

        public Material sourceGhostMat;
        /// <summary>
        /// 残影材质
        /// </summary>
        protected Material ghostMat;

        #endregion


        #region 第 2.1 步，残影渲染相关

        /// <summary>
        /// 残影材质的属性块
        /// </summary>
        protected MaterialPropertyBlock ghostMatsPropertyBlock;

        /// <summary>
        /// 残影材质属性数组
        /// </summary>
        protected float[] alphaRealtimeArray;

        /// <summary>
        /// 残影 Mesh
        /// </summary>
        protected Mesh ghostMesh;

        /// <summary>
        /// 残影所属的 submesh
        /// </summary>
        protected GSGhostSubmesh[] ghostSubmesh;

        /// <summary>
        /// 目标 Mesh 的顶点数
        /// </summary>
        protected int targetMeshVertCount;

        #endregion


        #region 第 2.2 步 传入残影材质相关数据

        /// <summary>
        /// Flat list of ghostCount blocks of targetMeshVertCount entries, shared with every
        /// GSGhostSubmesh and pushed whole into the mesh after each spawn.
        /// </summary>
        protected List<Vector3> ghostMeshVerts;
        List<Vector3> ghostMeshNormals;


        /// <summary>
        /// 残影用的本地空间到世界空间的转换矩阵
        /// </summary>
        protected Matrix4x4[] L2WmatrixArray;

        /// <summary>
        /// 残影用的单位正面空间向量
        /// </summary>
        protected Vector4[] targetForward;

        #endregion

        /// <summary>
        /// Set only at the end of a successful Init; LateUpdate does nothing while it is false.
        /// </summary>
        protected bool initOver;

        /// <summary>
        /// The callbacks keep these two opposite: a stop sets the first and clears the second, and
        /// a move does the reverse.
        /// </summary>
        protected bool unitHasStop;
        protected bool unitStartWalk;

        #region 公开方法

        /// <summary>
        /// Only copies settings into fields and builds nothing, so Init must run afterwards for
        /// them to take effect.
        /// </summary>
        public void SetBaseData(bool _loopPlay, bool _allowInterrupt, float _duration,
            SkinnedMeshRenderer _skinnedMeshRenderer, Transform _rootNode, Transform _ghost, float _intervalTime,
            float _maxLiveTime,
            float _ghostMoveSpeed,
            float _fixedOffset,
            Material _sourceGhostMat,
            AnimationCurve _ghostAlphaCurve,

            AnimationCurve _overAllAlphaAtStart,
            float _startStageDuration,
            float _normalStageDuration,
            AnimationCurve _overAllAlphaAtEnd,
            float _endStageDuration,
            AnimationCurve _overAllAlphaAtInterrupt,
            float _interruptStageDuration,
            AnimationCurve _overAllAlphaAtRestart,
            float _restartStageDuration
        )
        {
            this.loopPlay = _loopPlay;
            this.allowInterrupt = _allowInterrupt;
            this.duration = _duration;
            this.skinnedMeshRenderer = _skinnedMeshRenderer;
            this.rootNode = _rootNode;
            this.ghost = _ghost;
            this.intervalTime = _intervalTime;
            this.maxLiveTime = _maxLiveTime;
            this.ghostMoveSpeed = _ghostMoveSpeed;
            this.fixedOffset = _fixedOffset;
            this.sourceGhostMat = _sourceGhostMat;
            this.ghostAlphaCurve = _ghostAlphaCurve;
            this.normalStageDuration = _normalStageDuration;

            this.overAllAlphaAtStart = _overAllAlphaAtStart;
            this.startStageDuration = _startStageDuration;

            this.overAllAlphaAtEnd = _overAllAlphaAtEnd;
            this.endStageDuration = _endStageDuration;

            this.overAllAlphaAtInterrupt = _overAllAlphaAtInterrupt;
            this.interruptStageDuration = _interruptStageDuration;

            this.overAllAlphaAtRestart = _overAllAlphaAtRestart;
            this.restartStageDuration = _restartStageDuration;
        }

        /// <summary>
        /// Returns stage state to a fresh start and drops every component and mesh reference;
        /// interrupt and restart are marked over so neither fade applies until a callback reopens
        /// them. With initOver false, LateUpdate stays idle until SetBaseData and Init run again.
        /// timeACC, normalStageDuration and restartStageDuration keep their values.
        /// </summary>
        public virtual void CleanData()
        {
            initOver = false;

            loopPlay = false;
            allowInterrupt = false;
            unitHasStop = false;
            unitStartWalk = false;

            startStageOver = false;
            normalStageOver = false;

            interruptStageOver = true;
            restartStageOver = true;

            pointer = 0;

            duration = 0;
            startStageDuration = 0;
            endStageDuration = 0;
            interruptStageDuration = 0;

            timeWhenUnitStop = 0;
            timeWhenUnitStartWalk = 0;
            timeACC4duration = 0;

            skinnedMeshRenderer = null;
            rootNode = null;
            target = null;
            tempBakedMesh = null;
            targetMesh = null;
            ghost = null;
            sourceGhostMat = null;
            ghostMeshFilter = null;
            ghostMeshRenderer = null;
            ghostMesh = null;
            ghostMat = null;
        }

        /// <summary>
        /// Ignored unless allowInterrupt; otherwise stamps the current elapsed time as the start of
        /// the interrupt fade and ends any restart fade in progress.
        /// </summary>
        public void GSFXCustomFuncOnStop()
        {
            if (!allowInterrupt) return;

            timeWhenUnitStop = timeACC4duration;
            interruptStageOver = false;
            restartStageOver = true;

            unitHasStop = true;
            unitStartWalk = false;
        }

        /// <summary>
        /// Mirror of the stop callback: stamps the start of the restart fade and ends the interrupt
        /// stage, so alpha follows the restart curve from this moment.
        /// </summary>
        public void GSFXCustomFuncOnMove()
        {
            if (!allowInterrupt) return;

            timeWhenUnitStartWalk = timeACC4duration;
            interruptStageOver = true;
            restartStageOver = false;

            unitStartWalk = true;
            unitHasStop = false;
        }

        /// <summary>
        /// Resets pointer and playOverIfNotLoop so a finished non-looping run can play again; any
        /// failed check returns with initOver still false, which leaves the component inert.
        /// </summary>
        public virtual void Init()
        {
            initOver = false;
            playOverIfNotLoop = false;
            pointer = 0;

            // 没指定残影材质则报错
            if (!sourceGhostMat)
            {
                Debug.LogError("找不到残影源材质");
                return;
            }

            if (skinnedMeshRenderer == null)
            {
                Debug.LogError("找不到 skinnedMeshRenderer 组件");
                return;
            }

            target = skinnedMeshRenderer.transform;
            if (target == null)
            {
                return;
            }

            ghostMeshFilter = ghost.GetComponent<MeshFilter>();
            if (ghostMeshFilter == null)
            {
                Debug.LogError("ghost 物体上没有 MeshFilter 组件");
                return;
            }

            ghostMeshRenderer = ghost.GetComponent<MeshRenderer>();
            if (ghostMeshRenderer == null)
            {
                Debug.LogError("ghost 物体上没有 MeshRenderer 组件");
                return;
            }

            // 生成 ghostMat
            ghostMat = new Material(sourceGhostMat);

            // Enough slots for a ghost to live out maxLiveTime before its slot is reused: 3 / 0.25
            // gives 12, while 3 / 0.1 gives 30, which is then cut to 20.
            ghostCount = (int) Math.Ceiling(maxLiveTime / intervalTime);
            if (ghostCount > 20)
            {
                ghostCount = 20;
            }

            // 烘焙 target 骨骼动画
            tempBakedMesh = new Mesh();
            skinnedMeshRenderer.BakeMesh(tempBakedMesh); // 烘焙 target 骨骼动画的结果到  tempBakedMesh 里
            targetMesh = tempBakedMesh;

            if (targetMesh == null)
            {
                return;
            }

            targetMeshVertCount = targetMesh.vertexCount;
            // Filled with zeros to vertex count times ghostCount entries so each GSGhostSubmesh
            // can address its own block; 500 vertices and 12 ghosts give 6000 entries.
            ghostMeshVerts = new List<Vector3>(targetMeshVertCount * ghostCount);
            ghostMeshNormals = new List<Vector3>(targetMeshVertCount * ghostCount);

            for (int i = 0; i < targetMeshVertCount * ghostCount; i++)
            {
                ghostMeshVerts.Add(Vector3.zero);
                ghostMeshNormals.Add(Vector3.zero);
            }


            // CreatGhostMesh also allocates alphaRealtimeArray, so the property block setup below
            // has to come after this call.
            ghostMesh = CreatGhostMesh(targetMesh, out ghostSubmesh);

            tempL2Wmatrix = new Matrix4x4();
            L2WmatrixArray = new Matrix4x4[ghostCount];
            targetForward = new Vector4[ghostCount];

            // The block is kept across Init calls; Clear drops the values from the previous setup
            // before new ones are set.
            if (ghostMatsPropertyBlock == null)
            {
                ghostMatsPropertyBlock = new MaterialPropertyBlock();
            }
            else
            {
                ghostMatsPropertyBlock.Clear();
            }

            ghostMatsPropertyBlock.SetFloatArray("_alphaRealtimeArray", alphaRealtimeArray);
            ghostMatsPropertyBlock.SetFloat("_targetMeshVertCount", (float) targetMeshVertCount);

            ghostMeshRenderer.sharedMaterial = ghostMat;
            ghostMeshFilter.sharedMesh = ghostMesh;

            initOver = true;
        }

        /// <summary>
        /// Combines ghostCount copies of submesh 0 of sourceMesh into one mesh, then makes one
        /// GSGhostSubmesh per copy. Each gets its index, the per-copy vertex count and references
        /// to the shared vertex and normal lists and alpha array, so writes through any of them
        /// land in the shared buffers.
        /// </summary>
        protected virtual Mesh CreatGhostMesh(Mesh sourceMesh, out GSGhostSubmesh[] newGhostSubmesh)
        {
            Mesh originalMesh = new Mesh();
            CombineInstance[] combineInstances = new CombineInstance[ghostCount];
            for (int i = 0; i < ghostCount; i++)
            {
                combineInstances[i] = new CombineInstance();
                combineInstances[i].mesh = sourceMesh;
                combineInstances[i].subMeshIndex = 0;
            }

            newGhostSubmesh = new GSGhostSubmesh[ghostCount];
            alphaRealtimeArray = new float[ghostCount];

            for (int i = 0; i < ghostCount; i++)
            {
                var subMesh = new GSGhostSubmesh(i, targetMeshVertCount);
                subMesh.maxLiveTime = maxLiveTime;

                subMesh.ghostMeshVerts = ghostMeshVerts;
                subMesh.ghostMeshNormals = ghostMeshNormals;
                subMesh.alphaRealtimeArray = alphaRealtimeArray; // 关联同一个材质属性数组

                newGhostSubmesh[i] = subMesh;
            }
            
            // Merging into a single submesh lets the whole trail draw with the one ghost material.
            originalMesh.CombineMeshes(combineInstances, true, true);
            return originalMesh;
        }

        /// <summary>
        /// Ends at most one stage per call, checked in the order interrupt, restart, start, normal;
        /// if two thresholds pass in one frame, the second closes on the next frame. It returns
        /// false only in a non-looping run once elapsed time reaches duration; the first such call
        /// sets playOverIfNotLoop and runs CleanData. CleanData leaves that flag set, so LateUpdate
        /// returns at its first line from then on.
        /// </summary>
        protected bool StageCheck()
        {
            // interruptStage
            if (unitHasStop && !interruptStageOver && timeACC4duration - timeWhenUnitStop >= interruptStageDuration)
            {
                interruptStageOver = true;
                return true;
            }

            // restartStage
            if (unitStartWalk && !restartStageOver && timeACC4duration - timeWhenUnitStartWalk >= restartStageDuration)
            {
                restartStageOver = true;
                return true;
            }

            if (!startStageOver && timeACC4duration >= startStageDuration) // startStage
            {
                startStageOver = true;
                return true;
            }

            // Like the start stage, this compares total elapsed time directly with
            // normalStageDuration.
            if (!normalStageOver && timeACC4duration >= normalStageDuration) // normalStage
            {
                normalStageOver = true;
                return true;
            }

            if (!loopPlay && timeACC4duration >= duration) // endStage
            {
                if (!playOverIfNotLoop)
                {
                    playOverIfNotLoop = true;
                    CleanData();
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the curve by priority: an interrupt in progress, then a finished interrupt while
        /// stopped, then a restart in progress, then the start, normal and end stages. For the end
        /// stage with start 0.5, normal 2, end 1 and 3.0 s elapsed, progress is (3 - 0.5 - 2) / 1 =
        /// 0.5.
        /// </summary>
        protected float GetOverAllAlpha()
        {
            // 中止阶段
            if (allowInterrupt && unitHasStop && !interruptStageOver)
            {
                float t = Tool_CheckTimeScaleRange((timeACC4duration - timeWhenUnitStop) / interruptStageDuration);
                return overAllAlphaAtInterrupt.Evaluate(t);
            }

            // Once the interrupt fade has finished and the unit is still stopped, alpha holds at
            // the interrupt curve's final value.
            if (allowInterrupt && unitHasStop && interruptStageOver &&
                !unitStartWalk
            )
            {
                return overAllAlphaAtInterrupt.Evaluate(1f);
            }

            // 重启阶段
            if (allowInterrupt && unitStartWalk
                               && !restartStageOver
            )
            {
                float t = Tool_CheckTimeScaleRange((timeACC4duration - timeWhenUnitStartWalk) / restartStageDuration);
                return overAllAlphaAtRestart.Evaluate(t);
            }

            // A looping run has no end stage: after the start fade, alpha stays at 1.
            if (loopPlay)
            {
                if (!startStageOver)
                {
                    float t = Tool_CheckTimeScaleRange(timeACC4duration / startStageDuration);
                    return overAllAlphaAtStart.Evaluate(t);
                }

                return 1;
            }


            if (!startStageOver)
            {
                float t = Tool_CheckTimeScaleRange(timeACC4duration / startStageDuration);
                return overAllAlphaAtStart.Evaluate(t);
            }

            if (!normalStageOver)
            {
                return 1;
            }

            var t1 = Tool_CheckTimeScaleRange(
                (timeACC4duration - startStageDuration - normalStageDuration) / endStageDuration);
            return overAllAlphaAtEnd.Evaluate(t1);
        }


        /// <summary>
        /// Clamps a stage progress into 0..1, so 1.3 becomes 1 and -0.2 becomes 0; a zero duration
        /// with positive elapsed time divides to infinity, which clamps to 1.
        /// </summary>
        private float Tool_CheckTimeScaleRange(float scale)
        {
            if (scale > 1f)
            {
                scale = 1f;
            }
            else if (scale < 0f)
            {
                scale = 0f;
            }

            return scale;
        }

        #endregion


        #region 定时产生 残影具体逻辑

        /// <summary>
        /// As LateUpdate, it runs after this frame's animation has been applied, so BakeMesh
        /// captures the current pose.
        /// </summary>
        public virtual void LateUpdate()
        {
            if (playOverIfNotLoop) return;
            if (!initOver) return;

            var tempDeltaTime = Time.deltaTime;


            // Elapsed time goes up before StageCheck so thresholds compare against this frame; the
            // spawn timer below advances only on frames that StageCheck lets run.
            timeACC4duration += tempDeltaTime;
            if (!StageCheck()) return;

            timeACC += tempDeltaTime;
            float overAllAlpha = GetOverAllAlpha();
            // The timer is set to 0 rather than reduced by intervalTime, so overshoot is dropped:
            // with 0.25 s and timeACC at 0.27, the next spawn still waits a full 0.25 s.
            if (timeACC >= intervalTime) //  产生新的残影
            {
                timeACC = 0f;

                // 设置残影  ghostSubmesh[pointer]
                ghostSubmesh[pointer].liveTime = 0;

                skinnedMeshRenderer.BakeMesh(tempBakedMesh); // 烘焙 target 骨骼动画的结果到  tempBakedMesh 里

                Matrix4x4 L2W = skinnedMeshRenderer.localToWorldMatrix;


                // 格式为 
                // 0 3 6 9
                // 1 4 7 10
                // 2 5 8 11
                tempL2Wmatrix = L2W;
                targetForward[pointer] = rootNode.forward;

                // z轴方向上使用定值偏移 
                Vector4 newPos = targetForward[pointer] * fixedOffset * -1;
                // Dividing the first three entries of each row by lossyScale x, y and z divides
                // matrix columns 0, 1 and 2 by that scale. The translation column gains newPos, so
                // fixedOffset 0.15 with forward (0,0,1) moves the ghost by (0,0,-0.15).
                tempL2Wmatrix.SetRow(0, new Vector4(tempL2Wmatrix.GetRow(0).x / target.lossyScale.x,
                    tempL2Wmatrix.GetRow(0).y / target.lossyScale.y, tempL2Wmatrix.GetRow(0).z / target.lossyScale.z,
                    tempL2Wmatrix.GetRow(0).w + newPos.x));
                tempL2Wmatrix.SetRow(1, new Vector4(tempL2Wmatrix.GetRow(1).x / target.lossyScale.x,
                    tempL2Wmatrix.GetRow(1).y / target.lossyScale.y, tempL2Wmatrix.GetRow(1).z / target.lossyScale.z,
                    tempL2Wmatrix.GetRow(1).w + newPos.y));
                tempL2Wmatrix.SetRow(2, new Vector4(tempL2Wmatrix.GetRow(2).x / target.lossyScale.x,
                    tempL2Wmatrix.GetRow(2).y / target.lossyScale.y, tempL2Wmatrix.GetRow(2).z / target.lossyScale.z,
                    tempL2Wmatrix.GetRow(2).w + newPos.z));

                L2WmatrixArray[pointer] = tempL2Wmatrix;

                // The new ghost starts at overAllAlpha times the curve value at time 0; its baked
                // pose goes into the shared lists, which are then written to the mesh in full.
                ghostSubmesh[pointer].RefreshVertPosAndColor(
                    overAllAlpha * ghostAlphaCurve.Evaluate(0),
                    tempBakedMesh.vertices,
                    tempBakedMesh.normals
                );
                ghostMeshFilter.sharedMesh.SetVertices(ghostMeshVerts);
                ghostMeshFilter.sharedMesh.SetNormals(ghostMeshNormals);


                L2WmatrixArrayIsDirty = true;
                targetForwardArrayIsDirty = true;

                // The slot just spawned is skipped, so its liveTime stays 0 for this frame.
                for (int c = 0; c < ghostCount; c++)
                {
                    if (c == pointer)
                    {
                        continue;
                    }

                    ghostSubmesh[c].liveTime += Time.deltaTime;
                    ghostSubmesh[c].RefreshVertColor(overAllAlpha *
                                                     ghostAlphaCurve.Evaluate(ghostSubmesh[c].liveTime / maxLiveTime));

                    if (ghostMoveSpeed == 0)
                    {
                        continue;
                    }

                    tempL2Wmatrix = L2WmatrixArray[c];

                    // Drift follows the forward saved when the ghost spawned, not the current one;
                    // speed 0.5 with deltaTime 0.02 moves it 0.01 units backward.
                    var moveSpeed = ghostMoveSpeed * Time.deltaTime;
                    var newPos1 = targetForward[c] * moveSpeed * -1;
                    tempL2Wmatrix.m03 = tempL2Wmatrix.GetRow(0).w + newPos1.x;
                    tempL2Wmatrix.m13 = tempL2Wmatrix.GetRow(1).w + newPos1.y;
                    tempL2Wmatrix.m23 = tempL2Wmatrix.GetRow(2).w + newPos1.z;

                    L2WmatrixArray[c] = tempL2Wmatrix;
                }


                // 更新 pointer
                if (pointer == ghostCount - 1)
                {
                    pointer = 0;
                }
                else
                {
                    pointer++;
                }
            }
            else
            {
                // Without a spawn, matrices change only through drift, so their upload is skipped
                // when ghostMoveSpeed is 0.
                if (ghostMoveSpeed == 0)
                {
                    L2WmatrixArrayIsDirty = false;
                }
                else
                {
                    L2WmatrixArrayIsDirty = true;
                }

                // 更新残影位置和颜色
                for (int c = 0; c < ghostCount; c++)
                {
                    ghostSubmesh[c].liveTime += Time.deltaTime;
                    ghostSubmesh[c].RefreshVertColor(overAllAlpha *
                                                     ghostAlphaCurve.Evaluate(ghostSubmesh[c].liveTime / maxLiveTime));

                    // 如果不需要残影水平位移，此处可以直接跳过，提升性能
                    if (ghostMoveSpeed == 0)
                    {
                        continue;
                    }

                    tempL2Wmatrix = L2WmatrixArray[c];

                    var moveSpeed = ghostMoveSpeed * Time.deltaTime;
                    Vector3 newPos = (Vector3) targetForward[c] * moveSpeed * -1;
                    tempL2Wmatrix.m03 = tempL2Wmatrix.GetRow(0).w + newPos.x;
                    tempL2Wmatrix.m13 = tempL2Wmatrix.GetRow(1).w + newPos.y;
                    tempL2Wmatrix.m23 = tempL2Wmatrix.GetRow(2).w + newPos.z;

                    L2WmatrixArray[c] = tempL2Wmatrix;
                }
            }

            SetGhostMatByBlock();
        }

        /// <summary>
        /// The alpha array is uploaded on every call because every ghost's alpha is refreshed each
        /// frame; forward and matrix arrays go only when flagged. The block is then reapplied to
        /// the renderer and both flags cleared.
        /// </summary>
        private void SetGhostMatByBlock()
        {
            ghostMatsPropertyBlock.SetFloatArray("_alphaRealtimeArray", alphaRealtimeArray);
            if (targetForwardArrayIsDirty)
            {
                ghostMatsPropertyBlock.SetVectorArray("_targetForward", targetForward);
            }

            if (L2WmatrixArrayIsDirty)
            {
                ghostMatsPropertyBlock.SetMatrixArray("_L2WmatrixArray", L2WmatrixArray);
            }

            ghostMeshRenderer.SetPropertyBlock(ghostMatsPropertyBlock);

            targetForwardArrayIsDirty = false;
            L2WmatrixArrayIsDirty = false;
        }

        #endregion

        /// <summary>
        /// Since CleanData drops every reference, enabling the object again does not resume the
        /// trail; SetBaseData and Init must run again.
        /// </summary>
        private void OnDisable()
        {
            CleanData();
        }

        private void OnDestroy()
        {
            CleanData();
        }
    }
}
