/*
 * Shared base for effect objects. It holds the caster, target and aim data set by the code that
 * spawns the effect, and caches, on first use, the particle, simple particle, trail and bezier
 * components found under the object. Every LateUpdate it derives a play speed from an attack-speed
 * attribute times a static global factor and writes it into the simulation speed of each active
 * ParticleSystem. Helpers restart, stop, rescale or recolor the hierarchy, estimate its length and
 * pass targets to the bezier movers. Init stores the message arguments that subclasses read.
 */
using PigeonCoopToolkit.Effects.Trails;
using UnityEngine;

public class BaseEffectController : WELLANOMonoBehaviour
{
	/// <summary>
	/// Default of 2 seconds, the same value ClearArgs restores.
	/// </summary>
	public float lifeTime = 2.0f;
	[HideInInspector]
	private BGCUMessageArgs args;
	[HideInInspector]
	public bool followTarget = false;
	[HideInInspector]
	public GameObject casterUnit;
	[HideInInspector]
	public Transform casterAnchor;
	public GameObject targetUnit;
	public GameObject aimUnit;
	[HideInInspector]
	public Transform targetAnchor;

	/// <summary>
	/// Overwritten in every LateUpdate, so a value assigned from outside does not last past the
	/// current frame.
	/// </summary>
	public float playSpeed = 1.0f; // particle system play speed
	Light[] lights;						// particle light component
	/// <summary>
	/// Stays false while any cached ParticleSystem sits on an inactive object. This forces the
	/// speed to be reapplied each frame until all of them are active.
	/// </summary>
	private bool allParticleActive = false;
	TrailRenderer_Base[] trails;			// trail effect components
	ParticleSystem[] subPars;			// all sub particle system
	GSSimpleParticleSystem[] simpSubPars;	// all sub simple particle system
	/// <summary>
	/// Attack speed stored as a percentage: an attribute of 150 gives 1.5. Zero or negative results
	/// fall back to 1.
	/// </summary>
	private float m_AttackSpd = 1.0f;

	[HideInInspector]
	public U1EffectType effectType = U1EffectType.EAT_START;
	[HideInInspector]
	public bool scaleByAnchor = true;
	[HideInInspector]
	public Vector3 targetPos = Vector3.zero;
	[HideInInspector]
	public int quality = 1;
	BezierController[] bezierCtrls;
	/// <summary>
	/// Static, so a change rescales the play speed of every controller on its next LateUpdate.
	/// </summary>
	public static float s_globalPlaySpeed = 1.0f;
	private int m_netID = 0;
	private BGCUDataController datactrl;

	public void LateUpdate()
	{
		// Because playSpeed is reset to 1 first, the check below compares the target speed with 1,
		// not with the previous frame's speed. For example, attack speed 1.5 and global speed 1
		// give a difference of 0.5, so the loop runs every frame.
		playSpeed = 1.0f;
		if (datactrl != null && BattleLogicUtil.CurIsGGGBattle())
		{
			// The attribute only affects speed while the unit has the Invisible state; otherwise
			// the multiplier is forced back to 1.
			if (datactrl.BUHasState(BattleBit.Invisible))
			{
				m_AttackSpd = (float)(datactrl.BUGetAttr(BattleProp.ATTACK_SPEED) * 0.01);
				if (m_AttackSpd <= 0)
				{
					m_AttackSpd = 1.0f;
				}
			}
			else
			{
				m_AttackSpd = 1.0f;
			}
		}
		
		float diffSpeed = Mathf.Abs(playSpeed - m_AttackSpd * s_globalPlaySpeed);
		if (diffSpeed > 1e-6 || !allParticleActive)
		{
			// Components are collected once and cached, so ones added under the object later are
			// not picked up.
			if (subPars == null) InitSubParticles();
			playSpeed = m_AttackSpd * s_globalPlaySpeed;

			if (subPars == null) return;
			allParticleActive = true;
			for (int i = 0; i < subPars.Length; i ++)
			{
				var subPar = subPars[i];
				if (subPar != null)
				{
					// Systems on inactive objects keep their old speed. They are retried on later
					// frames because allParticleActive is then false.
					if (subPar.gameObject.activeInHierarchy)
					{
						var sModule = subPar.main;
						sModule.simulationSpeed = playSpeed;
					}
					else
					{
						allParticleActive = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// casterUnit becomes the other controller's own object, not its caster, so a child effect
	/// treats the parent effect as its caster.
	/// </summary>
	internal void SetParentEfxCtrl(BaseEffectController other)
	{
		lifeTime = other.lifeTime;
		casterAnchor = other.casterAnchor;
		casterUnit = other.gameObject;
		targetPos = other.targetPos;
		scaleByAnchor = other.scaleByAnchor;
		quality = other.quality;

		// Both controllers then hold the same args object, and Init runs the subclass setup with
		// the parent's arguments.
		args = other.args;
		Init(args);
	}

	/// <summary>
	/// Restores the field defaults and clears the args object in place instead of dropping the
	/// reference.
	/// </summary>
	internal void ClearArgs()
	{
		lifeTime = 2.0f;
		casterAnchor = null;
		casterUnit = null;
		targetPos = Vector3.zero;
		scaleByAnchor = true;
		quality = 1;

		if (args != null)
		{
			args.Clear();
		}
	}

	public void OnEnable()
	{
		// The data controller comes from a shared cache keyed by this object. LateUpdate reads
		// attack speed only when this lookup finds one.
		BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(this.gameObject);
		if (compCache != null)
		{
			datactrl = compCache.CDataController;
			if (BattleLogicUtil.CurIsGGGBattle())
			{
				m_AttackSpd = (float)(datactrl.BUGetAttr(BattleProp.ATTACK_SPEED) * 0.01);
				if (m_AttackSpd <= 0)
				{
					m_AttackSpd = 1.0f;
				}
			}
		}
		// Whatever the branch above computed, m_AttackSpd is 1 when OnEnable returns; LateUpdate
		// derives the live value from the next frame on.
		m_AttackSpd = 1.0f;
	}

	private void InitSubParticles() {
		if(subPars == null) subPars = GetComponentsInChildren<ParticleSystem>();
		if(simpSubPars == null) simpSubPars = GetComponentsInChildren<GSSimpleParticleSystem>();
	}

	private void InitTrails() {
		if(trails == null) trails = GetComponentsInChildren<TrailRenderer_Base>();
	}

	private void InitBezierCtrl() {
		if(bezierCtrls == null) bezierCtrls = GetComponentsInChildren<BezierController>();
	}

	public virtual void Init(BGCUMessageArgs _args)
	{
		args = _args;
	}

	/// <summary>
	/// Restarts only systems on active objects; inactive ones are left alone. Simple particle
	/// systems are refreshed instead of stopped and played.
	/// </summary>
	public void PlayParticle()
	{
		ParticleSystem particle = transform.GetComponent<ParticleSystem>();
		if (particle != null && particle.gameObject.activeInHierarchy)
		{
			particle.Stop();
			particle.Play();
		}

		InitSubParticles();
		if (subPars != null)
		{
			for (int i = 0; i < subPars.Length; i ++) {
				if (!subPars [i].gameObject.activeInHierarchy)
					continue;
				subPars [i].Stop ();
				subPars [i].Play ();
			}
		}

		GSSimpleParticleSystem simpParticle = transform.GetComponent<GSSimpleParticleSystem>();
		if (simpParticle != null && simpParticle.gameObject.activeInHierarchy)
		{
			simpParticle.Refresh();
		}

		if (simpSubPars != null)
		{
			for (int i = 0; i < simpSubPars.Length; i ++) {
				if (!simpSubPars [i].gameObject.activeInHierarchy)
					continue;
				simpSubPars [i].Refresh ();
			}
		}
	}

	/// <summary>
	/// Expects a non-null root. Unlike PlayParticle, it walks the transform tree, so it also
	/// reaches inactive children.
	/// </summary>
	public void StopParticle(Transform root) 
	{
		ParticleSystem particle = root.GetComponent<ParticleSystem>();
		if(particle != null) particle.Stop();

		GSSimpleParticleSystem simpParticle = root.GetComponent<GSSimpleParticleSystem>();
		if(simpParticle != null) simpParticle.Stop();

		for(int i = 0; i < root.childCount; i ++) {
			StopParticle(root.GetChild(i));
		}
	}

	/// <summary>
	/// Hierarchy mode makes each system apply the full world scale of its transform chain, for both
	/// kinds of particle system.
	/// </summary>
	public void ApplyEffectScaleHierarchy()
	{
		ParticleSystem particle = transform.GetComponent<ParticleSystem>();

		InitSubParticles();
		if(subPars == null) subPars = GetComponentsInChildren<ParticleSystem>();

		if(particle != null) particle.scalingMode = ParticleSystemScalingMode.Hierarchy;
		if(subPars != null)
		{
			for(int i = 0; i < subPars.Length ; i ++)
			{
				subPars[i].scalingMode = ParticleSystemScalingMode.Hierarchy;
			}
		}

		GSSimpleParticleSystem simpParticle = transform.GetComponent<GSSimpleParticleSystem>();
		if(simpParticle != null) simpParticle.size.scaleMode = GSSimpleParticleSystem.ParticleSizeMode.Hierarchy;
		if(simpSubPars != null)
		{
			for(int i = 0; i < simpSubPars.Length ; i ++)
			{
				simpSubPars[i].size.scaleMode = GSSimpleParticleSystem.ParticleSizeMode.Hierarchy;
			}
		}
	}

	public virtual void OnStop() {

	}

	public virtual void Reset()	{

	}

	/// <summary>
	/// Returns -1 as soon as any emitting system loops. Otherwise it returns the longest per-system
	/// estimate, or 0 if nothing emits.
	/// </summary>
	public float GetParticleSystemLength()
	{
		InitSubParticles();
		if(subPars == null) return 0.0f;

		float maxEfxTime = 0.0f;
		for(int i = 0; i < subPars.Length; i ++) {
			ParticleSystem part = subPars[i];
			if(part.emission.enabled) {	// check loop state first
				if(part.loop)
					return -1.0f;	// loop particle

				float particleTime = 0.0f;
				// A rate of zero or less is treated as burst-only, lasting the start delay plus
				// one lifetime regardless of duration. Example: delay 0.5 and lifetime 1 give 1.5.
				if(part.emissionRate <= 0) // busrt particle emit
				{
					particleTime = (part.startDelay + part.startLifetime);
				}
				else	// continous particle emit
				{
					// Continuous: particles are emitted for the whole duration, and the last one
					// lives one more lifetime. Example: delay 0.2, duration 2, lifetime 1
					// gives 3.2.
					particleTime = (part.startDelay + part.duration + part.startLifetime);
				}

				if(particleTime > maxEfxTime) maxEfxTime = particleTime;
			}
		}

		// Simple particle systems are measured by the same rules, and a looping one also returns
		// -1.
		for(int i = 0; i < simpSubPars.Length; i ++) {
			GSSimpleParticleSystem simpPart = simpSubPars[i];
			if(simpPart.IsEmit()) {
				if(simpPart.loop)
					return -1.0f;	// loop particle

				float particleTime = 0.0f;
				if(simpPart.emit.rate <= 0) // busrt particle emit
				{
					particleTime = (simpPart.startDelay + simpPart.startLifetime);
				}
				else	// continous particle emit
				{
					particleTime = (simpPart.startDelay + simpPart.duration + simpPart.startLifetime);
				}

				if(particleTime > maxEfxTime) maxEfxTime = particleTime;
			}
		}

		return maxEfxTime;
	}
	
	// 获得trail消失最大的时间
	public double GetEfxDisapearDelay() {
		// Takes the largest lifetime plus disappear time over the cached trails, or 0 when there
		// are none. Example: trails of 0.5 + 0.3 and 1 + 0.2 give 1.2.
		double disapearTime = 0f;
		InitTrails ();
		if (trails != null) {
			for (int i = 0; i < trails.Length; i++) {
				float lastTime = trails [i].TrailData.Lifetime + trails [i].TrailData.DisApearTime;
				if (lastTime > disapearTime) {
					disapearTime = lastTime;
				}
			}
		}
		return disapearTime;
	}

	/// <summary>
	/// Turns emission off on every cached trail; the objects themselves stay active.
	/// </summary>
	public void DisableTrails()
	{
		InitTrails();
		if(trails != null) {
			for(int i = 0; i < trails.Length; i ++)
			{
				trails[i].Emit = false;
			}
		}
	}

	/// <summary>
	/// 设置弹道效果类的目标和寄宿点
	/// </summary>
	/// <param name="targetTransform">目标Unit Transform</param>
	/// <param name="anchorPosition">寄宿点挂接位置</param>
	public void SetTargetForBezierController(Transform targetTransform, Vector3 anchorPosition)
	{
		InitBezierCtrl();
		if (bezierCtrls != null)
		{
			for (int i = 0; i < bezierCtrls.Length; i ++) {
				bezierCtrls [i].SetTargetTrans (targetTransform);
				// The offset is the anchor minus the target position, and each controller ends its
				// curve at the target plus the offset times U1G.U1ARMgr.GetScale(). When that
				// returns 1, the curve ends exactly at anchorPosition.
				bezierCtrls [i].CreateBezier (anchorPosition - targetTransform.position);
			}
		}
	}

	/// <summary>
	/// Controllers that have not yet built a curve ignore the new position.
	/// </summary>
	public void SetTargetPosForBezierController(Vector3 targetPos)
	{
		InitBezierCtrl();
		if (bezierCtrls != null)
		{
			for (int i = 0; i < bezierCtrls.Length; i ++) {
				bezierCtrls [i].SetTargetPos (targetPos);
			}
		}
	}

	/// <summary>
	/// 设置弹道效果类的目标和寄宿点
	/// </summary>
	/// <param name="targetTransform">目标Unit Transform</param>
	/// <param name="anchorPosition">寄宿点挂接位置</param>
	/// <param name="totalTime">弹道效果类存活时间</param>
	public void SetTargetForBezierController(Transform targetTransform, Vector3 anchorPosition, float totalTime)
	{
		InitBezierCtrl();
		if (bezierCtrls != null)
		{
			for (int i = 0; i < bezierCtrls.Length; i ++) {
					bezierCtrls [i].SetTargetTrans (targetTransform);
					bezierCtrls [i].CreateBezier (anchorPosition - targetTransform.position);
					// totalTime is set after CreateBezier has reset the timer, so it only changes
					// the length of the run that has just started.
					bezierCtrls [i].totalTime = totalTime;
			}
		}
	}

	/// <summary>
	/// Systems that already have the color are skipped. The others are cleared and restarted, so
	/// particles of the old color vanish at once.
	/// </summary>
	public void SetColorForParticles(Color c)
	{
		InitSubParticles();
		if (subPars != null)
		{
			for (int i = 0; i < subPars.Length; i++)
			{
				ParticleSystem ps = subPars[i];
				if (ps.startColor == c)
					continue;
				ps.startColor = c;
				ps.Clear(true);
				ps.Stop(true);
				ps.Play(true);
			}
		}

		if (simpSubPars != null)
		{
			for (int i = 0; i < simpSubPars.Length; i++)
			{
				GSSimpleParticleSystem sps = simpSubPars[i];
				if (sps.startColor == c)
					continue;
				sps.startColor = c;
				sps.Refresh();
			}
		}
	}
}
