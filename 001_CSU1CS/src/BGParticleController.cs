/*
 * Drives a pooled particle effect. On enable it restarts every particle system under its
 * transform. Unless dontDestroy is set, Update counts lifeTime down and returns the object to the
 * pool manager at zero. Sub-particles are pinned to named child objects of targetUnit:
 * SetTargetUnit, or one Update while autoUpdateSubAnchor is set, resolves each anchor name, and
 * LateUpdate then copies that anchor's position, rotation and scale onto the sub-particle every
 * frame. TriggerEvent maps an event id to particle trees to start and stop, using recursive
 * helpers that walk the hierarchy depth first.
 */
using UnityEngine;
using System.Collections.Generic;
using PigeonCoopToolkit.Effects.Trails;

public class BGParticleController : BaseEffectController {
	/// <summary>
	/// Each entry pairs a particle with an anchor name looked up under targetUnit. Entries whose
	/// particle is null never get an anchor transform and are skipped every frame.
	/// </summary>
	public List<BGSubParticleInfo> subParticles = new List<BGSubParticleInfo>();
	/// <summary>
	/// Several entries may share one id; TriggerEvent handles all of them in list order.
	/// </summary>
	public List<BGEventParticleInfo> eventParticles = new List<BGEventParticleInfo>();

	/// <summary>
	/// Reloaded from lifeTime on every enable, so a reused pooled instance gets its full lifetime
	/// again. It is only counted down while dontDestroy is false.
	/// </summary>
	private float lifeTimer;
	/// <summary>
	/// One-shot flag: FindSubParticleAnchor clears it after a single pass, so setting it requests
	/// one re-resolve on the next Update that has a targetUnit.
	/// </summary>
	public bool autoUpdateSubAnchor = false;
	public bool dontDestroy = true;

	void OnEnable() {
		ResetParticleSystem(transform);
		lifeTimer = lifeTime;
	}

	void Update() {
		if(dontDestroy == false) {
			lifeTimer -= Time.deltaTime;
			// With lifeTime 2, this fires on the first frame at which at least 2 seconds of frame
			// time have passed since the last enable.
			if(lifeTimer <= 0.0f) BGObjectPoolManager.Instance.Destroy(gameObject);
		}

		if(targetUnit != null && autoUpdateSubAnchor) FindSubParticleAnchor();
	}

	/// <summary>
	/// Runs after every Update, so the copy uses anchor poses that were moved during Update in this
	/// frame.
	/// </summary>
	void LateUpdate() {
		UpdateSubParticle();
	}

	/// <summary>
	/// Stops each ParticleSystem in the subtree, root first and then children depth first; no
	/// object is deactivated.
	/// </summary>
	public void StopEmitParticleSystem(Transform root) {
		if(root == null) return;

		ParticleSystem particle = root.GetComponent<ParticleSystem>();
		if(particle != null) {
			particle.Stop();
		}
		
		for(int i = 0; i < root.childCount; i ++) {
			StopEmitParticleSystem(root.GetChild(i));
		}
	}
	
	public void PlayParticleSystem(Transform root) {
		if(root == null) return;

		// Activates the controller's own object, not root, so an inactive root, or an inactive
		// object between them, stays inactive.
		gameObject.SetActive(true); // play particle must active root transform

		ParticleSystem particle = root.GetComponent<ParticleSystem>();
		if(particle != null) particle.Play();
		
		for(int i = 0; i < root.childCount; i ++) {
			PlayParticleSystem(root.GetChild(i));
		}
	}

	/// <summary>
	/// Stop followed by Play restarts each system from its beginning. OnEnable calls this on the
	/// controller's own transform so a reused instance replays.
	/// </summary>
	public void ResetParticleSystem(Transform root) {
		if(root == null) return;

		gameObject.SetActive(true); // play particle must active root transform

		ParticleSystem particle = root.GetComponent<ParticleSystem>();
		if(particle != null) {
			particle.Stop();
			particle.Play();
		}
		
		for(int i = 0; i < root.childCount; i ++) {
			ResetParticleSystem(root.GetChild(i));
		}
	}

	public void EmitOnce(Transform root) {
		if(root == null) return;

		gameObject.SetActive(true); // emit particle must active root transform

		ParticleSystem particle = root.GetComponent<ParticleSystem>();
		if(particle != null) particle.Emit(1);
		
		for(int i = 0; i < root.childCount; i ++) {
			EmitOnce(root.GetChild(i));
		}
	}

	/// <summary>
	/// A name that is not found leaves the previously resolved anchorPointTransform in place rather
	/// than clearing it.
	/// </summary>
	void FindSubParticleAnchor() {
		if(targetUnit == null) return;

		for(int i = 0; i < subParticles.Count; i ++) {
			GameObject anchor = LuaUtil.GetSubGameObject(targetUnit, subParticles[i].anchorPoint);
			if(anchor != null && subParticles[i].particle != null) {
				subParticles[i].anchorPointTransform = anchor.transform;
			}
		}

		autoUpdateSubAnchor = false;
	}

	void UpdateSubParticle() {
		// Following stops entirely once targetUnit is null, even though anchors resolved earlier
		// are still stored.
		if(targetUnit == null) return;

		for(int i = 0; i < subParticles.Count; i ++) {
			if(subParticles[i].anchorPointTransform == null) continue;
			if(subParticles[i].particle == null) continue;

			subParticles[i].particle.transform.position = subParticles[i].anchorPointTransform.position;
			subParticles[i].particle.transform.rotation = subParticles[i].anchorPointTransform.rotation;
			Vector3 targetLossyScale = subParticles[i].anchorPointTransform.lossyScale;
			Vector3 targetLocalScale = subParticles[i].anchorPointTransform.localScale;
			Transform particleParent = subParticles[i].particle.transform.parent;
			// An unparented particle uses a unit scale, so the anchor's lossy scale times its
			// local scale is applied directly.
			Vector3 parentLossyScale = particleParent != null ? particleParent.lossyScale : Vector3.one;
			// Divides out the particle parent's world scale so its world scale ends up near the
			// anchor's lossy scale times its local scale. Example: anchor lossy 2, local 1,
			// parent lossy 4 gives 2 * (1 / 4) = 0.5 as the new local scale. A zero component in
			// the parent's scale gives infinity here.
			targetLossyScale.x *= (targetLocalScale.x / parentLossyScale.x);
			targetLossyScale.y *= (targetLocalScale.y / parentLossyScale.y);
			targetLossyScale.z *= (targetLocalScale.z / parentLossyScale.z);
			subParticles[i].particle.transform.localScale = targetLossyScale;
		}
	}

	public void SetTargetUnit(GameObject target) {
		targetUnit = target;
		// Resolving right away lets the LateUpdate of the same frame already follow the new
		// anchors.
		FindSubParticleAnchor();
	}

	public void SetAimUnit(GameObject unit) {
		aimUnit = unit;
	}

	public void TriggerEvent(BGParticleEventID id) {
		for(int i = 0; i < eventParticles.Count; i ++) {
			if(id == eventParticles[i].id) {
				if(eventParticles[i].enableParticle != null) {
					// Enable runs before disable, so a particle named as both in one entry ends up
					// stopped.
					PlayParticleSystem(eventParticles[i].enableParticle.transform);
				}
				if(eventParticles[i].disableParticle != null) {
					StopEmitParticleSystem(eventParticles[i].disableParticle.transform);
				}
			}
		}
	}
}
