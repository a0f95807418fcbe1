/*
 * A beam effect stretched from its position to targetPos. Init sizes each line to the distance,
 * tilts the "root" child by the vertical angle and schedules pooled destruction after lifeTime.
 * While lifeTime runs, Update creates the explosion effect once and keeps it either at the beam's
 * far end on the terrain, or where a ray toward the "root/tail" child hits layerMask. Expiry or
 * OnStop stops the particles, and the explosion instance is handed back to the pool after
 * efxplosionExistDelay.
 */
using System.Collections.Generic;
using UnityEngine;

public class BreathEffectController : BaseEffectController
{
	private float length = 10.0f;
	bool destroy;

	public List<SimpleLineEffectController> lines = new List<SimpleLineEffectController>();
	public float efxplosionExistDelay = 1f;

	public string explosionEfx = string.Empty;

	public GameObject explosionEfxInst;

	public float scaleLength = 1.5f;
	public float effectFixHeight = -0.5f;
	public float distanceFix = 0.4f;

	public bool recalcAngle = true;

	private Transform tail;
	public LayerMask layerMask;

	public bool explosionAtTail;

	public override void Init(BGCUMessageArgs _args)
	{
		base.Init(_args);

		float distance = Vector3.Distance(transform.position, targetPos) + distanceFix;
		float curScale = transform.lossyScale.x;

		length = distance;

		for (int i = 0; i < lines.Count; i ++) {
			SimpleLineEffectController ctrl = lines[i];
			// Dividing by the world scale turns world length into local length. Example: distance
			// 4 plus fix 0.4, scaleLength 1.5 and scale 2 give 4.4 × 1.5 / 2 = 3.3.
			ctrl.lineTotalLength = (length * scaleLength) / curScale;
		}

		float hy = transform.position.y - targetPos.y;
		// Gives the pitch angle from height difference over distance: hy 2 and distance 4 give
		// asin 0.5, which is 30 degrees after the conversion below.
		float sinResult = Mathf.Asin(hy / distance);

		sinResult = sinResult * 180 / Mathf.PI;
		tail = transform.Find("root/tail");
		if (recalcAngle)
		{
			Transform rootNode = transform.Find("root");
			if (rootNode == null)
			{
				// Returning here also skips the destroy scheduling and the explosionEfx read
				// below.
				return;
			}
			rootNode.localRotation = Quaternion.identity;
			Vector3 tar = new Vector3(targetPos.x, transform.position.y, targetPos.z) - transform.position;
			// The axis is horizontal and perpendicular to the flat direction to the target, so
			// rotating about it pitches the root toward the target.
			Vector3 priv = Vector3.Cross(Vector3.up, tar).normalized;
			rootNode.Rotate(priv, sinResult, Space.World);
		}
		BGObjectPoolManager.Instance.Destroy(gameObject, lifeTime);
		explosionEfx = _args.TryGetString("explosionEfx", string.Empty);
		destroy = false;
	}

	public void OnEnable()
	{
		destroy = false;
	}

	public void OnDisable() {
		// Hands any explosion instance still alive back to the pool once the beam is disabled.
		BGObjectPoolManager.Instance.Destroy(explosionEfxInst, efxplosionExistDelay);
		explosionEfxInst = null;
	}

	public override void OnStop() {
		destroy = true;
		if(explosionEfxInst != null) {
			StopParticle(explosionEfxInst.transform);
			BGObjectPoolManager.Instance.Destroy(explosionEfxInst, efxplosionExistDelay);
		}
		BGObjectPoolManager.Instance.Destroy(gameObject);
	}

	void Update() {
		if(destroy) return;

		if (lifeTime > 0.0f) {
			lifeTime -= Time.deltaTime;
			if (lifeTime <= 0.0f) {
				StopParticle(transform);
				if (explosionEfxInst != null) {
					StopParticle(explosionEfxInst.transform);
				}
				destroy = true;
			}
			if(tail != null) {
				Vector3 pos = new Vector3(tail.position.x, tail.position.y + effectFixHeight, tail.position.z);
				// Created only once, and only when a name was supplied through the arguments.
				if(explosionEfxInst == null && explosionEfx != string.Empty) {
					int qualityOutWrite = 0;
					explosionEfxInst = BGResCacheManager.Instance.CreateEffect(explosionEfx, -1.0f, quality, out qualityOutWrite);
					LuaUtil.PrefabReset(explosionEfxInst);
				}
				if(explosionAtTail) {
					Vector3 pos2 = pos - transform.position;
					// The point lies at beam length from the origin in the direction of the tail.
					// Its height is sampled from the terrain at the instance's position from the
					// previous frame.
					Vector3 pos3 = gameObject.transform.position + pos2.normalized * length;
					
					if(explosionEfxInst != null) {
						pos3.y = LuaUtil.TerrainSampleHeight(explosionEfxInst.transform.position);
						explosionEfxInst.transform.position = pos3;
					}
				} else {
					Ray ray = new Ray(transform.position, pos - transform.position);
					RaycastHit hit;
					// The ray reaches at most 50 units; if it hits nothing, the explosion keeps
					// its last position.
					if(Physics.Raycast(ray, out hit, 50.0f, (int)layerMask)) {
						if(explosionEfxInst != null) explosionEfxInst.transform.position = hit.point;
					}
				}
			}
		}
	}

}
