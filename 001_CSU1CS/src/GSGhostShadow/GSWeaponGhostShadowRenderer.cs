/*
 * Draws the same afterimage trail for a rigid mesh taken from a MeshFilter, reusing the base
 * class's stage timing, alpha curves and stop/move callbacks. Init reads the shared mesh once
 * instead of baking a pose, fills the vertex list with ghostCount copies, and builds the combined
 * mesh from that list. Each spawn then only records the renderer's local-to-world matrix and the
 * facing for the reused slot, so all ghosts share one shape and differ only by transform and
 * alpha. weaponDirty keeps LateUpdate idle from CleanData until Init finishes.
 */
using System;
using System.Collections.Generic;
using GSFXUtil;
using UnityEngine;


namespace GSGhostShadow
{
    public class GSWeaponGhostShadowRenderer : GSGhostShadowRenderer
    {
        public MeshFilter sourceMeshFilter;
        public MeshRenderer sourceMeshRenderer;

        /// <summary>
        /// True from construction, from CleanData and from the start of Init; only the last line of
        /// a successful Init sets it false, and LateUpdate skips while it is true.
        /// </summary>
        [HideInInspector]
        public bool weaponDirty = true;

        /// <summary>
        /// Passes the shared settings to the base SetBaseData and also stores the mesh source; Init
        /// is still needed before anything is drawn.
        /// </summary>
        public void SetBaseData(MeshFilter _sourceMeshFilter, MeshRenderer _meshRenderer, bool _loopPlay,
            bool _allowInterrupt, float _duration,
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
            SetBaseData(_loopPlay, _allowInterrupt, _duration,
                _skinnedMeshRenderer, _rootNode, _ghost, _intervalTime, _maxLiveTime,
                _ghostMoveSpeed, _fixedOffset, _sourceGhostMat, _ghostAlphaCurve,
                _overAllAlphaAtStart, _startStageDuration, _normalStageDuration,
                _overAllAlphaAtEnd, _endStageDuration,
                _overAllAlphaAtInterrupt, _interruptStageDuration,
                _overAllAlphaAtRestart, _restartStageDuration
            );

            sourceMeshFilter = _sourceMeshFilter;
            sourceMeshRenderer = _meshRenderer;
        }


        /// <summary>
        /// Also raises weaponDirty so LateUpdate stays idle until the next Init; sourceMeshFilter
        /// keeps its value.
        /// </summary>
        public override void CleanData()
        {
            base.CleanData();
            sourceMeshRenderer = null;
            weaponDirty = true;
        }

        /// <summary>
        /// Repeats the base checks, still requiring skinnedMeshRenderer for target, and also
        /// requires sourceMeshRenderer; ghostCount uses the same rounded-up, capped-at-20 formula.
        /// </summary>
        public override void Init()
        {
            initOver = false;
            weaponDirty = true;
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

            if (sourceMeshRenderer == null)
            {
                Debug.LogError("找不到 meshRenderer 组件");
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

            ghostCount = (int) Math.Ceiling(maxLiveTime / intervalTime);
            if (ghostCount > 20)
            {
                ghostCount = 20;
            }

            Debug.Log("ghostCount == " + ghostCount);
            targetMesh = sourceMeshFilter.sharedMesh;

            targetMeshVertCount = targetMesh.vertexCount;
            // One copy here plus ghostCount - 1 in the loop: 100 vertices and 12 ghosts give 1200
            // entries, matching the combined mesh's vertex count.
            ghostMeshVerts = new List<Vector3>(targetMesh.vertices);

            for (int i = 0; i < ghostCount - 1; i++)
            {
                ghostMeshVerts.AddRange(targetMesh.vertices);
            }

            // Must come after the list is filled, because the override writes that list into the
            // new mesh; no normals list is built in this class.
            ghostMesh = CreatGhostMesh(targetMesh, out ghostSubmesh);

            tempL2Wmatrix = new Matrix4x4();
            L2WmatrixArray = new Matrix4x4[ghostCount];
            targetForward = new Vector4[ghostCount];

            if (ghostMatsPropertyBlock == null)
            {
                ghostMatsPropertyBlock = new MaterialPropertyBlock();
            }
            else
            {
                ghostMatsPropertyBlock.Clear();
            }

            ghostMatsPropertyBlock.SetFloatArray(ShaderConst._alphaRealtimeArray, alphaRealtimeArray);
            ghostMatsPropertyBlock.SetFloat(ShaderConst._targetMeshVertCount, (float) targetMeshVertCount);

            ghostMeshRenderer.sharedMaterial = ghostMat;
            ghostMeshFilter.sharedMesh = ghostMesh;

            initOver = true;

            weaponDirty = false;
        }

        /// <summary>
        /// Combines ghostCount copies without applying matrices, then replaces positions with
        /// ghostMeshVerts. The submeshes receive only the shared alpha array, since vertices are
        /// not rewritten after Init.
        /// </summary>
        protected override Mesh CreatGhostMesh(Mesh sourceMesh, out GSGhostSubmesh[] newGhostSubmesh)
        {
            CombineInstance[] combineInstances = new CombineInstance[ghostCount];
            for (int i = 0; i < ghostCount; i++)
            {
                combineInstances[i] = new CombineInstance
                {
                    mesh = sourceMesh,
                    subMeshIndex = 0
                };
            }

            Mesh originalMesh = new Mesh();

            newGhostSubmesh = new GSGhostSubmesh[ghostCount];
            alphaRealtimeArray = new float[ghostCount];

            for (int i = 0; i < ghostCount; i++)
            {
                var subMesh = new GSGhostSubmesh(i, targetMeshVertCount);
                subMesh.maxLiveTime = maxLiveTime;
                subMesh.alphaRealtimeArray = alphaRealtimeArray; // 关联同一个材质属性数组

                newGhostSubmesh[i] = subMesh;
            }

            // With useMatrices false each copy keeps the source mesh's local positions, and the
            // list has exactly the combined vertex count, so SetVertices replaces them one for
            // one.
            originalMesh.CombineMeshes(combineInstances, true, false);
            originalMesh.SetVertices(ghostMeshVerts);

            return originalMesh;
        }


        #region 定时产生 残影具体逻辑

        /// <summary>
        /// Same flow as the base method, minus baking: the matrix is stored without dividing out
        /// scale or adding fixedOffset. The spawn loop also ages the new slot, so it starts at one
        /// frame's deltaTime instead of 0.
        /// </summary>
        public override void LateUpdate()
        {
            if (playOverIfNotLoop) return;
            if (!initOver) return;
            if (weaponDirty) return;

            var tempDeltaTime = Time.deltaTime;


            timeACC4duration += tempDeltaTime;
            if (!StageCheck()) return;

            timeACC += tempDeltaTime;
            float overAllAlpha = GetOverAllAlpha();
            if (timeACC >= intervalTime) //  产生新的残影
            {
                timeACC = 0f;

                // 设置残影  ghostSubmesh[pointer]
                ghostSubmesh[pointer].liveTime = 0;

                // The source renderer's matrix is stored as is, so each ghost keeps the mesh's
                // world scale and position.
                Matrix4x4 L2W = sourceMeshRenderer.localToWorldMatrix;


                // 格式为 
                // 0 3 6 9
                // 1 4 7 10
                // 2 5 8 11
                tempL2Wmatrix = L2W;
                targetForward[pointer] = rootNode.forward;

                L2WmatrixArray[pointer] = tempL2Wmatrix;

                L2WmatrixArrayIsDirty = true;
                targetForwardArrayIsDirty = true;

                for (int c = 0; c < ghostCount; c++)
                {
                    ghostSubmesh[c].liveTime += Time.deltaTime;
                    ghostSubmesh[c].RefreshVertColor(overAllAlpha *
                                                     ghostAlphaCurve.Evaluate(ghostSubmesh[c].liveTime / maxLiveTime));

                    if (ghostMoveSpeed == 0)
                    {
                        continue;
                    }

                    tempL2Wmatrix = L2WmatrixArray[c];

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
        /// Same upload rules as the base version, using ShaderConst property identifiers; it is
        /// private, so this class's LateUpdate calls this copy.
        /// </summary>
        private void SetGhostMatByBlock()
        {
            ghostMatsPropertyBlock.SetFloatArray(ShaderConst._alphaRealtimeArray, alphaRealtimeArray);
            if (targetForwardArrayIsDirty)
            {
                ghostMatsPropertyBlock.SetVectorArray(ShaderConst._targetForward, targetForward);
            }

            if (L2WmatrixArrayIsDirty)
            {
                ghostMatsPropertyBlock.SetMatrixArray(ShaderConst._L2WmatrixArray, L2WmatrixArray);
            }

            ghostMeshRenderer.SetPropertyBlock(ghostMatsPropertyBlock);

            targetForwardArrayIsDirty = false;
            L2WmatrixArrayIsDirty = false;
        }

        #endregion
    }
}
