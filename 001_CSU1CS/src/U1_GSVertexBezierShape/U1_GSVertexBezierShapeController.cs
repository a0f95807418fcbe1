/*
 * Deforms a unit's skinned mesh along two five-point Bezier paths toward a target by feeding
 * shader properties through a MaterialPropertyBlock. Init swaps in copies of sourceShapeMat that
 * carry the unit's textures and builds both curves: from bezierTable scaled by target distance
 * when SetTargetTransform started it, otherwise from the inspector points. It then uploads bounds,
 * corner points, axis order, matrices and object-space control points. After delayTime, LateUpdate
 * advances a normalized time over totalTime, pushes curve-shaped values to the shader each frame
 * and moves fxNode along the midpoint of the two curves. At the end it loops, destroys the root,
 * or stays idle. OnEnable forces a fresh Init before playback resumes, and OnDisable releases the
 * created materials.
 */
using System.Collections.Generic;
using GSFXUtil;
using UnityEngine;

namespace U1_GSVertexBezierShape
{
	public class U1_GSVertexBezierShapeController : MonoBehaviour
	{
		/// <summary>
		/// Set only by SetTargetTransform and cleared by CleanData; when true, Init takes control
		/// points from bezierTable instead of the inspector.
		/// </summary>
		bool gamePlayingMode = false;
		bool destroyObjAtFXEnd = false;

		/// <summary>
		/// Keyed by distance to the target. Each array holds ten offsets (x right, y up, z forward
		/// of this transform): indices 0 to 3 are begin, p1, p2 and p3 of the first curve, and 5 to
		/// 8 the same for the second. Init reads only these, because both end points come from
		/// realTargetPos.
		/// </summary>
		Dictionary<float, Vector3[]> bezierTable = new Dictionary<float, Vector3[]>(){
			{0, new Vector3[] { new Vector3(0, 0, 0.2f), new Vector3(2, 8, 1), new Vector3(3, 14, 3), new Vector3(3, 20, 4), new Vector3(2, 0, 0),
								new Vector3(0, 0, -0.2f), new Vector3(-2, 6, 0), new Vector3(-3, 10, 3), new Vector3(-2, 16, 4), new Vector3(-2, 0, 0) }},
			{5, new Vector3[] { new Vector3(0, 0, 0.2f), new Vector3(2, 8, 1), new Vector3(3, 14, 3), new Vector3(3, 20, 4), new Vector3(2, 0, 5),
								new Vector3(0, 0, -0.2f), new Vector3(-2, 6, 0), new Vector3(-3, 10, 3), new Vector3(-2, 16, 4), new Vector3(-2, 0, 5) }},
			{15, new Vector3[] { new Vector3(0, 0, 0.2f), new Vector3(2, 8, 3), new Vector3(3, 14, 6), new Vector3(2, 20, 11), new Vector3(0, 0, 15),
								 new Vector3(0, 0, -0.2f), new Vector3(-2, 6, 0), new Vector3(-3, 10, 6), new Vector3(-2, 16, 11), new Vector3(-2, 0, 15) }},
			{35, new Vector3[] { new Vector3(0, 0, 0.2f), new Vector3(2, 8, 1), new Vector3(3, 16, 10), new Vector3(3, 22, 22), new Vector3(2, 0, 35),
								 new Vector3(0, 0, -0.2f), new Vector3(-2, 6, 0), new Vector3(-3, 12, 6), new Vector3(-2, 18, 22), new Vector3(-2, 0, 35) }},
			{55, new Vector3[] { new Vector3(0, 0, 0.2f), new Vector3(2, 8, 1), new Vector3(3, 16, 10), new Vector3(3, 22, 22), new Vector3(2, 0, 55),
								 new Vector3(0, 0, -0.2f), new Vector3(-2, 6, 0), new Vector3(-3, 12, 6), new Vector3(-2, 18, 22), new Vector3(-2, 0, 55) }},
		};

		[GSInspectorUtil.InspectorLabel("利用CompCache初始化")]
		public bool useCompCache = false;
		private GSFXUtil.UnitCompCacheBaseData compCacheBaseData;

		private GSFXUtil.NonCombatUnitBaseData baseData;
		private MaterialController materialController;
		private MaterialPropertyBlock block;

		[GSInspectorUtil.InspectorLabel("循环播放")]
		public bool loopPlay = false;
		[GSInspectorUtil.InspectorLabel("形变材质球")]
		public Material sourceShapeMat;
		/// <summary>
		/// Created in Init, one per shared material slot; this component destroys them in
		/// CleanData.
		/// </summary>
		private Material[] unitShapeMats;
		private string[] unitShapeMatsNames;
		/// <summary>
		/// Saved when SetMainMatTransparentTypeByCompCache(true) runs and restored by the false
		/// call, so the true call has to come first.
		/// </summary>
		private float sourceUnitAlpha;

		[GSInspectorUtil.InspectorLabel("其他特效挂点")]
		public Transform fxNode;
		[GSInspectorUtil.InspectorLabel("特效挂点速度")]
		public AnimationCurve fxNodeSpeedCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

		[GSInspectorUtil.InspectorLabel("根节点的父节点")]
		[HideInInspector]
		public Transform rootParent;
		[GSInspectorUtil.InspectorLabel("形变物体的 skinnedMeshRenderer")]
		[HideInInspector]
		public SkinnedMeshRenderer skinnedMeshRenderer;
		[GSInspectorUtil.InspectorLabel("顶点移动顺序")]
		[HideInInspector]
		public VertexMoveOrder[] aheadVertexDefinition = new VertexMoveOrder[] { VertexMoveOrder.Positive, VertexMoveOrder.Same, VertexMoveOrder.Same };

		/// <summary>
		/// Offsets in this transform's frame; in gamePlayingMode Init overwrites beginPos to p3
		/// (and the 02 set) with interpolated table values.
		/// </summary>
		[GSInspectorUtil.InspectorLabel("起点")]
		public Vector3 beginPos;
		[GSInspectorUtil.InspectorLabel("控制点1")]
		public Vector3 p1;
		[GSInspectorUtil.InspectorLabel("控制点2")]
		public Vector3 p2;
		[GSInspectorUtil.InspectorLabel("控制点3")]
		public Vector3 p3;
		[GSInspectorUtil.InspectorLabel("终点")]
		public Vector3 targetPos;

		[GSInspectorUtil.InspectorLabel("起点")]
		public Vector3 beginPos02;
		[GSInspectorUtil.InspectorLabel("控制点1")]
		public Vector3 p1_02;
		[GSInspectorUtil.InspectorLabel("控制点2")]
		public Vector3 p2_02;
		[GSInspectorUtil.InspectorLabel("控制点3")]
		public Vector3 p3_02;
		[GSInspectorUtil.InspectorLabel("终点")]
		public Vector3 targetPos02;

		private Vector3 beginPos_world;
		private Vector3 p1_world;
		private Vector3 p2_world;
		private Vector3 p3_world;
		private Vector3 targetPos_world;

		/// <summary>
		/// Object-space copies of the control points in this transform's space; these are what the
		/// shader and fxNode curves use.
		/// </summary>
		private Vector3 beginPos_obj;
		private Vector3 p1_obj;
		private Vector3 p2_obj;
		private Vector3 p3_obj;
		private Vector3 p4_obj;
		private Vector3 targetPos_obj;

		private Vector3 beginPos02_world;
		private Vector3 p1_02_world;
		private Vector3 p2_02_world;
		private Vector3 p3_02_world;
		private Vector3 targetPos02_world;

		private Vector3 beginPos02_obj;
		private Vector3 p1_02_obj;
		private Vector3 p2_02_obj;
		private Vector3 p3_02_obj;
		private Vector3 targetPos02_obj;

		/// <summary>
		/// World position given to SetTargetTransform; both curves end exactly here in
		/// gamePlayingMode.
		/// </summary>
		public Vector3 realTargetPos;

		/// <summary>
		/// Built from the object-space points; LateUpdate samples them to move fxNode.
		/// </summary>
		private GSFXUtil.FourModeBezier bezier;
		private GSFXUtil.FourModeBezier bezier02;

		private GSFXUtil.FourModeBezier bezierUseWorldHandlePoint;
		private GSFXUtil.FourModeBezier bezier02UseWorldHandlePoint;

		[GSInspectorUtil.InspectorLabel("延迟时间")]
		public float delayTime;
		[GSInspectorUtil.InspectorLabel("持续时间")]
		public float totalTime = 1.65f;

		[GSInspectorUtil.InspectorLabel("整体速度")]
		public AnimationCurve speedCurve = new AnimationCurve(
				new Keyframe(0, 0),
				new Keyframe(0.85f, 0.9f),
				new Keyframe(1, 1));

		[GSInspectorUtil.InspectorLabel("头部顶点速度调整")]
		public AnimationCurve aheadVertexSpeedCurve = new AnimationCurve(
				new Keyframe(0, 0),
				new Keyframe(0.85f, 0.9f),
				new Keyframe(1, 1));

		[GSInspectorUtil.InspectorLabel("尾部顶点速度调整")]
		public AnimationCurve endingVertexSpeedCurve = new AnimationCurve(
				new Keyframe(0, -5),
				new Keyframe(1, -6));

		[GSInspectorUtil.InspectorLabel("整体透明度")]
		public AnimationCurve alphaCurve = new AnimationCurve(
				new Keyframe(0, 1),
				new Keyframe(0.85f, 0.9f),
				new Keyframe(1, 0f));

		[GSInspectorUtil.InspectorLabel("菲涅尔亮度")]
		public AnimationCurve fresnelLightCurve = new AnimationCurve(
				new Keyframe(0, 1),
				new Keyframe(1, 0.1f));

		/// <summary>
		/// Gates LateUpdate; set true only when Init reaches its end.
		/// </summary>
		private bool initOver = false;
		private bool delayStageOver = false;
		private bool setShapeMatComplete = false;

		private float delayStageTimeACC = 0;
		private float timeACC = 0;

		/// <summary>
		/// Returns whether Init completed. Zeroing localPosition puts the effect at its parent's
		/// origin, and LookAt turns forward toward the target; both must happen before Init,
		/// because handle points are laid out along this transform's axes.
		/// </summary>
		public bool SetTargetTransform(Vector3 targetWorldPosition, bool destroyAtFXEnd)
		{
			destroyObjAtFXEnd = destroyAtFXEnd;

			gamePlayingMode = true;

			realTargetPos = targetWorldPosition;

			transform.localPosition = Vector3.zero;

			Vector3 dir = Vector3.Normalize(realTargetPos - transform.position);

			transform.LookAt(realTargetPos, Vector3.up);

			Init();

			if (initOver)
				return true;

			return false;
		}

		/// <summary>
		/// Makes LateUpdate wait until SetTargetTransform runs Init again after re-enabling.
		/// </summary>
		void OnEnable()
		{
			initOver = false;
		}

		/// <summary>
		/// Puts the component back to its pre-Init state so it can be reused after being disabled.
		/// </summary>
		void CleanData()
		{
			delayStageOver = false;
			if (useCompCache)
			{
			}
			else
			{
				if (materialController != null)
					materialController.Reset();
			}

			if (unitShapeMats != null)
			{
				// Destroys the material instances created in Init; the null check covers slots
				// already destroyed elsewhere.
				for (int i = unitShapeMats.Length - 1; i >= 0; i--)
				{
					if (unitShapeMats[i] != null)
						Destroy(unitShapeMats[i]);
				}
			}
			unitShapeMats = null;
			unitShapeMatsNames = null;
			setShapeMatComplete = false;

			materialController = null;

			realTargetPos = Vector3.zero;
			timeACC = 0;
			delayStageTimeACC = 0;

			destroyObjAtFXEnd = false;

			gamePlayingMode = false;
		}

		/// <summary>
		/// Only time is reset, so loops replay the motion without the initial delay, because
		/// delayStageOver stays true.
		/// </summary>
		void CleanDataWhenLoop()
		{
			timeACC = 0;
		}

		void OnDisable()
		{
			CleanData();
		}

		void SetMainMatTransparentTypeByCompCache(bool needTransparent)
		{
			if (needTransparent)
			{
				compCacheBaseData.compCache.CMaterialCtrl.EnableTransparent();
				sourceUnitAlpha = compCacheBaseData.compCache.CDataController.Mat.GetColor(ShaderConst._Color).a;
				compCacheBaseData.compCache.CMaterialCtrl.ChangeMainAlpha(0);
			}
			else
			{
				compCacheBaseData.compCache.CMaterialCtrl.DisableTransparent();

				compCacheBaseData.compCache.CMaterialCtrl.ChangeMainAlpha(sourceUnitAlpha);
			}
		}

		/// <summary>
		/// Scales refP by the begin-to-target distance and offsets it from the begin point, e.g.
		/// refP (0, 0.5, 1), distance 10 and begin at the origin give (0, 5, 10).
		/// </summary>
		private Vector3 GetHandlePointWorldPosByLerp(Vector3 refP, Vector3 realBeginPos, Vector3 realTargetPos)
		{
			float distance01 = Vector3.Distance(realBeginPos, realTargetPos);
			Vector3 newWorldPos01 = refP * distance01 + realBeginPos;

			float distance02 = Vector3.Distance(beginPos, targetPos);

			return newWorldPos01;
		}

		/// <summary>
		/// Returns early with initOver still false if the unit data fails to initialize, which
		/// leaves LateUpdate idle.
		/// </summary>
		private void Init()
		{
			initOver = false;
			if (useCompCache)
			{
			}
			else
			{
				compCacheBaseData = null;

				baseData = new GSFXUtil.NonCombatUnitBaseData();

				block = new MaterialPropertyBlock();

				if (!baseData.InitOver)
					baseData.Init(transform);

				if (!baseData.InitOver)
					return;

				rootParent = baseData.rootParent;
				// Only the first skinned mesh renderer is deformed.
				skinnedMeshRenderer = baseData.skinnedMeshRenderers[0];

				if (materialController == null)
					materialController = rootParent.gameObject.AddComponent<MaterialController>();

				materialController.CacheMaterials(true);

				int matCount = skinnedMeshRenderer.sharedMaterials.Length;

				unitShapeMats = new Material[matCount];
				unitShapeMatsNames = new string[matCount];

				// Copies each slot's main, bump and emission textures into the shape material's
				// _GSFX_ slots, so the deformed unit keeps its look.
				for (int i = 0; i < skinnedMeshRenderer.sharedMaterials.Length; i++)
				{
					Texture sourceTexture = skinnedMeshRenderer.sharedMaterials[i].GetTexture("_MainTex");
					Texture sourceTexture02 = skinnedMeshRenderer.sharedMaterials[i].GetTexture("_BumpMap");
					Texture sourceTexture03 = skinnedMeshRenderer.sharedMaterials[i].GetTexture("_EmissionMap");

					Material newMat = new Material(sourceShapeMat);
					newMat.name = BGCUMaterialController.SplitMaterialName(newMat.name);

					newMat.SetTexture("_GSFX_MainTex", sourceTexture);
					newMat.SetTexture("_GSFX_NormalTex", sourceTexture02);
					newMat.SetTexture("_GSFX_EmissionMap", sourceTexture03);

					unitShapeMats[i] = newMat;
					unitShapeMatsNames[i] = newMat.name;
				}

				materialController.ChangeMaterial(unitShapeMats);
			}

			// Keeps the renderer's bounds updated while off screen; Renderer.bounds is a
			// world-space box, which is uploaded below.
			skinnedMeshRenderer.updateWhenOffscreen = true;

			var bounds = skinnedMeshRenderer.bounds;

			if (gamePlayingMode)
			{
				float pathDistance = Vector3.Distance(transform.position, realTargetPos);
				if (pathDistance < 0)
					pathDistance = 0;

				Vector3[] minLevelPos = bezierTable[0];
				Vector3[] maxLevelPos = bezierTable[0];

				float t = 0;

				// Picks the two table rows that bracket the distance and a blend factor between
				// them. E.g. distance 10 gives rows 5 and 15 with t = 0.5, so p3 = lerp((3,20,4),
				// (2,20,11), 0.5) = (2.5, 20, 7.5); distance 60 gives t = 1.25, which is clamped
				// to 1, so row 55 is used.
				if (pathDistance < 5)
				{
					minLevelPos = bezierTable[0];
					maxLevelPos = bezierTable[5];
					t = pathDistance / 5;
				}
				else if (pathDistance < 15)
				{
					minLevelPos = bezierTable[5];
					maxLevelPos = bezierTable[15];
					t = (pathDistance - 5) / 10;
				}
				else if (pathDistance < 35)
				{
					minLevelPos = bezierTable[15];
					maxLevelPos = bezierTable[35];
					t = (pathDistance - 15) / 20;
				}
				else
				{
					minLevelPos = bezierTable[35];
					maxLevelPos = bezierTable[55];
					t = (pathDistance - 35) / 20;
				}

				t = Mathf.Clamp01(t);

				beginPos = Vector3.Lerp(minLevelPos[0], maxLevelPos[0], t);
				p1 = Vector3.Lerp(minLevelPos[1], maxLevelPos[1], t);
				p2 = Vector3.Lerp(minLevelPos[2], maxLevelPos[2], t);
				p3 = Vector3.Lerp(minLevelPos[3], maxLevelPos[3], t);

				beginPos_world = GetHandlePointWorldPos(beginPos);
				p1_world = GetHandlePointWorldPos(p1);
				p2_world = GetHandlePointWorldPos(p2);
				p3_world = GetHandlePointWorldPos(p3);
				// The end point is the real target, not a table value, so the curve always lands
				// on it.
				targetPos_world = realTargetPos;

				beginPos_obj = transform.InverseTransformPoint(beginPos_world);
				p1_obj = transform.InverseTransformPoint(p1_world);
				p2_obj = transform.InverseTransformPoint(p2_world);
				p3_obj = transform.InverseTransformPoint(p3_world);
				targetPos_obj = transform.InverseTransformPoint(targetPos_world);

				bezier = new FourModeBezier(beginPos_obj, p1_obj, p2_obj, p3_obj, targetPos_obj);
				bezierUseWorldHandlePoint = new FourModeBezier(beginPos_world, p1_world, p2_world, p3_world, targetPos_world);

				beginPos02 = Vector3.Lerp(minLevelPos[5], maxLevelPos[5], t);
				p1_02 = Vector3.Lerp(minLevelPos[6], maxLevelPos[6], t);
				p2_02 = Vector3.Lerp(minLevelPos[7], maxLevelPos[7], t);
				p3_02 = Vector3.Lerp(minLevelPos[8], maxLevelPos[8], t);

				beginPos02_world = GetHandlePointWorldPos(beginPos02);
				p1_02_world = GetHandlePointWorldPos(p1_02);
				p2_02_world = GetHandlePointWorldPos(p2_02);
				p3_02_world = GetHandlePointWorldPos(p3_02);
				targetPos02_world = realTargetPos;

				beginPos02_obj = transform.InverseTransformPoint(beginPos02_world);
				p1_02_obj = transform.InverseTransformPoint(p1_02_world);
				p2_02_obj = transform.InverseTransformPoint(p2_02_world);
				p3_02_obj = transform.InverseTransformPoint(p3_02_world);
				targetPos02_obj = transform.InverseTransformPoint(targetPos02_world);

				bezier02 = new FourModeBezier(beginPos02_obj, p1_02_obj, p2_02_obj, p3_02_obj, targetPos02_obj);
				bezier02UseWorldHandlePoint = new FourModeBezier(beginPos02_world, p1_02_world, p2_02_world, p3_02_world, targetPos02_world);
			}
			else
			{
				// Without a target, all five inspector points, including targetPos, are treated as
				// offsets from this transform.
				beginPos_world = GetHandlePointWorldPos(beginPos);
				p1_world = GetHandlePointWorldPos(p1);
				p2_world = GetHandlePointWorldPos(p2);
				p3_world = GetHandlePointWorldPos(p3);
				targetPos_world = GetHandlePointWorldPos(targetPos);

				beginPos_obj = transform.InverseTransformPoint(beginPos_world);
				p1_obj = transform.InverseTransformPoint(p1_world);
				p2_obj = transform.InverseTransformPoint(p2_world);
				p3_obj = transform.InverseTransformPoint(p3_world);
				targetPos_obj = transform.InverseTransformPoint(targetPos_world);

				bezier = new FourModeBezier(beginPos_obj, p1_obj, p2_obj, p3_obj, targetPos_obj);
				bezierUseWorldHandlePoint = new FourModeBezier(beginPos_world, p1_world, p2_world, p3_world, targetPos_world);

				beginPos02_world = GetHandlePointWorldPos(beginPos02);
				p1_02_world = GetHandlePointWorldPos(p1_02);
				p2_02_world = GetHandlePointWorldPos(p2_02);
				p3_02_world = GetHandlePointWorldPos(p3_02);
				targetPos02_world = GetHandlePointWorldPos(targetPos02);

				beginPos02_obj = transform.InverseTransformPoint(beginPos02_world);
				p1_02_obj = transform.InverseTransformPoint(p1_02_world);
				p2_02_obj = transform.InverseTransformPoint(p2_02_world);
				p3_02_obj = transform.InverseTransformPoint(p3_02_world);
				targetPos02_obj = transform.InverseTransformPoint(targetPos02_world);

				bezier02 = new FourModeBezier(beginPos02_obj, p1_02_obj, p2_02_obj, p3_02_obj, targetPos02_obj);
				bezier02UseWorldHandlePoint = new FourModeBezier(beginPos02_world, p1_02_world, p2_02_world, p3_02_world, targetPos02_world);
			}

			if (useCompCache)
			{
			}
			else
			{
				block.SetVector("_boundsSize", bounds.size);
				block.SetVector("_boundsCenter", bounds.center);

				Vector3 pos01 = Vector3.zero;
				Vector3 pos02 = Vector3.zero;
				GetBoundsCornerPointPoistion(bounds, aheadVertexDefinition, ref pos01, ref pos02);

				block.SetVector("_cornerPos01", pos01);
				block.SetVector("_cornerPos02", pos02);

				// 1 for each axis whose order is not Same, otherwise 0; the default (Positive,
				// Same, Same) gives (1, 0, 0).
				Vector3 vertexMoveOrder = Vector3.zero;

				if (aheadVertexDefinition[0] != VertexMoveOrder.Same)
					vertexMoveOrder.x = 1;
				else
					vertexMoveOrder.x = 0;

				if (aheadVertexDefinition[1] != VertexMoveOrder.Same)
					vertexMoveOrder.y = 1;
				else
					vertexMoveOrder.y = 0;

				if (aheadVertexDefinition[2] != VertexMoveOrder.Same)
					vertexMoveOrder.z = 1;
				else
					vertexMoveOrder.z = 0;

				block.SetVector("vertexMoveOrder", vertexMoveOrder);

				// Captured once here; LateUpdate reuses the same block, so the shader keeps these
				// Init-time matrices.
				block.SetMatrix("_L2Wmatrix", transform.localToWorldMatrix);
				block.SetMatrix("_W2Lmatrix", transform.worldToLocalMatrix);

				block.SetVector("_beginPos01", beginPos_obj);
				block.SetVector("_p1_01", p1_obj);
				block.SetVector("_p2_01", p2_obj);
				block.SetVector("_p3_01", p3_obj);
				block.SetVector("_targetPos01", targetPos_obj);

				block.SetVector("_beginPos02", beginPos02_obj);
				block.SetVector("_p1_02", p1_02_obj);
				block.SetVector("_p2_02", p2_02_obj);
				block.SetVector("_p3_02", p3_02_obj);
				block.SetVector("_targetPos02", targetPos02_obj);

				skinnedMeshRenderer.SetPropertyBlock(block);
			}

			initOver = true;
		}

		/// <summary>
		/// Does nothing while unparented or before Init has completed.
		/// </summary>
		void LateUpdate()
		{
			if (transform.parent == null)
				return;

			if (initOver == false)
				return;

			if (delayStageOver == false)
			{
				// Adds frame time until delayTime passes; the frame that crosses it falls through
				// and starts playback.
				if (delayStageTimeACC < delayTime)
				{
					delayStageTimeACC += Time.deltaTime;
					return;
				}
				else
				{
					delayStageOver = true;
				}
			}

			if (timeACC < totalTime)
			{
				// Time is added before dividing, so on the last frame rate can pass 1 until the
				// clamp below.
				timeACC += Time.deltaTime;
				float rate = timeACC / totalTime;

				// fxNode uses the unshaped linear rate with its own curve, independent of
				// speedCurve.
				float fxNodeTimeRate = rate;

				float animCurveValue = speedCurve.Evaluate(rate);

				// E.g. totalTime 1.65 and timeACC 0.825 give rate 0.5; if speedCurve returns 0.6
				// there, rate becomes 0.3.
				if (animCurveValue >= 0)
					rate *= animCurveValue;

				rate = Mathf.Clamp(rate, 0f, 1f);

				if (useCompCache)
				{
					compCacheBaseData.compCache.CMaterialCtrl.SetMaterialPropertyFloat("_timeAxisValue", rate);

					compCacheBaseData.compCache.CMaterialCtrl.SetMaterialPropertyFloat("_AheadVertexSpeedCurve", aheadVertexSpeedCurve.Evaluate(rate));
					compCacheBaseData.compCache.CMaterialCtrl.SetMaterialPropertyFloat("_EndingVertexSpeedCurve", endingVertexSpeedCurve.Evaluate(rate));

					compCacheBaseData.compCache.CMaterialCtrl.SetMaterialPropertyFloat("_FresnelLight", fresnelLightCurve.Evaluate(rate));
				}
				else
				{
					block.SetFloat("_timeAxisValue", rate);

					block.SetFloat("_AheadVertexSpeedCurve", aheadVertexSpeedCurve.Evaluate(rate));
					block.SetFloat("_EndingVertexSpeedCurve", endingVertexSpeedCurve.Evaluate(rate));

					block.SetFloat("_FresnelLight", fresnelLightCurve.Evaluate(rate));
					// Alpha is written only on this path.
					block.SetFloat("_Alpha", alphaCurve.Evaluate(rate));

					skinnedMeshRenderer.SetPropertyBlock(block);

				}

				if (fxNode != null)
				{
					float newRate = fxNodeSpeedCurve.Evaluate(fxNodeTimeRate);
					if (newRate >= 0)
						fxNodeTimeRate *= newRate;

					fxNodeTimeRate = Mathf.Clamp01(fxNodeTimeRate);

					// Samples both object-space curves at the same t, converts them with the
					// current transform and places fxNode at their midpoint.
					Vector3 pos1 = transform.TransformPoint(bezier.GetValueAtT(fxNodeTimeRate));
					Vector3 pos2 = transform.TransformPoint(bezier02.GetValueAtT(fxNodeTimeRate));

					fxNode.position = (pos1 + pos2) * 0.5f;
				}
			}
			else
			{
				// When time is used up and neither loopPlay nor destroyObjAtFXEnd is set, this
				// branch runs as a no-op on every later frame.
				if (loopPlay)
				{
					CleanDataWhenLoop();
				}
				else
				{
					if (destroyObjAtFXEnd)
						Destroy(rootParent.gameObject);
				}
			}
		}

		/// <summary>
		/// Reads p as right, up and forward distances from this transform's position; the axes are
		/// normalized, so scale is ignored.
		/// </summary>
		private Vector3 GetHandlePointWorldPos(Vector3 p)
		{
			return transform.position
				+ transform.forward.normalized * p.z
				+ transform.up.normalized * p.y
				+ transform.right.normalized * p.x;
		}

		/// <summary>
		/// Scales p by the bounds size along world axes from the bounds center, e.g. p.y 0.5 with
		/// size.y 2 moves up by 1.
		/// </summary>
		private Vector3 GetHandlePointWorldPosByBoundsSize(Bounds bounds, Vector3 p)
		{
			return bounds.center
					+ Vector3.forward.normalized * bounds.size.z * p.z
					+ Vector3.up.normalized * bounds.size.y * p.y
					+ Vector3.right.normalized * bounds.size.x * p.x;
		}

		/// <summary>
		/// For each axis, Positive and Same put the minimum side in pos01 and the maximum in pos02,
		/// and Minus swaps them. E.g. center.x 0 with size.x 4 gives -2 and 2, or 2 and -2 for
		/// Minus. Any other enum value leaves that component as passed in.
		/// </summary>
		private void GetBoundsCornerPointPoistion(Bounds bounds, VertexMoveOrder[] axis, ref Vector3 pos01, ref Vector3 pos02)
		{
			if (axis[0] == VertexMoveOrder.Positive)
			{
				pos01.x = bounds.center.x - bounds.size.x * 0.5f;
				pos02.x = bounds.center.x + bounds.size.x * 0.5f;
			}
			else if (axis[0] == VertexMoveOrder.Minus)
			{
				pos01.x = bounds.center.x + bounds.size.x * 0.5f;
				pos02.x = bounds.center.x - bounds.size.x * 0.5f;
			}
			else if (axis[0] == VertexMoveOrder.Same)
			{
				pos01.x = bounds.center.x - bounds.size.x * 0.5f;
				pos02.x = bounds.center.x + bounds.size.x * 0.5f;
			}

			if (axis[1] == VertexMoveOrder.Positive)
			{
				pos01.y = bounds.center.y - bounds.size.y * 0.5f;
				pos02.y = bounds.center.y + bounds.size.y * 0.5f;
			}
			else if (axis[1] == VertexMoveOrder.Minus)
			{
				pos01.y = bounds.center.y + bounds.size.y * 0.5f;
				pos02.y = bounds.center.y - bounds.size.y * 0.5f;
			}
			else if (axis[1] == VertexMoveOrder.Same)
			{
				pos01.y = bounds.center.y - bounds.size.y * 0.5f;
				pos02.y = bounds.center.y + bounds.size.y * 0.5f;
			}

			if (axis[2] == VertexMoveOrder.Positive)
			{
				pos01.z = bounds.center.z - bounds.size.z * 0.5f;
				pos02.z = bounds.center.z + bounds.size.z * 0.5f;
			}
			else if (axis[2] == VertexMoveOrder.Minus)
			{
				pos01.z = bounds.center.z + bounds.size.z * 0.5f;
				pos02.z = bounds.center.z - bounds.size.z * 0.5f;
			}
			else if (axis[2] == VertexMoveOrder.Same)
			{
				pos01.z = bounds.center.z - bounds.size.z * 0.5f;
				pos02.z = bounds.center.z + bounds.size.z * 0.5f;
			}
		}
	}
}
