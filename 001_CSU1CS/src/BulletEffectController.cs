/*
 * Moves a projectile toward a fixed point or a followed target so that it arrives in distance /
 * flySpeed seconds. It then stops its particles, spawns an optional explosion at its position for
 * two seconds and returns itself to the pool 1.5 seconds later.
 */
using UnityEngine;

public class BulletEffectController : BaseEffectController {
	private float flyTimer = 0.0f;
	public float flySpeed = 50.0f;
	bool destroy = false;

	public string explosionEfx = string.Empty;

	void OnEnable() {
		targetPos = Vector3.zero;
		targetUnit = null;
		destroy = false;
	}

	public override void Init(BGCUMessageArgs _args)
	{
		base.Init(_args);
		
		flySpeed = _args.TryGetFloat("shootSpeed", flySpeed);

		explosionEfx = _args.TryGetString("explosionEfx", string.Empty);

		// Example: 20 units at a speed of 50 gives a flight of 0.4 seconds, which also becomes
		// lifeTime.
		flyTimer = Vector3.Distance(GetTargetPos(), transform.position) / flySpeed;
		lifeTime = flyTimer;

		transform.LookAt(GetTargetPos());
	}

	void Update() {
		if(destroy) return;

		if(flyTimer <= 0.0f) {
			destroy = true;
			StopParticle(transform);
			BGObjectPoolManager.Instance.Destroy(gameObject, 1.5f);
			if(explosionEfx != string.Empty) {
				GameObject explosionObj = BGObjectPoolManager.Instance.InstantiateGameObject(explosionEfx, BGPoolEntry.ResType.RT_Unknown);
				if(explosionObj != null) explosionObj.transform.position  = transform.position;
				BGObjectPoolManager.Instance.Destroy(explosionObj, 2.0f);
			}
		} else {
			Vector3 target = GetTargetPos();
			// Each step covers the same share of the remaining distance as the frame takes of the
			// remaining time. With 0.4 s left and a 0.1 s frame, that is a quarter, so a fixed
			// target is approached at constant speed.
			transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime / flyTimer);
			flyTimer -= Time.deltaTime;
		}
	}

	public Vector3 GetTargetPos() {
		Vector3 target = Vector3.zero;
		// When followTarget is set but no targetUnit exists, the target is the world origin.
		if(followTarget) {
			if(targetUnit != null) {
				if(targetAnchor == null) {
					target = targetUnit.transform.position;
				} else {
					target = targetAnchor.transform.position;	// is point
				}
			}
		} else {
			target = targetPos;
		}

		return target;
	}
}
