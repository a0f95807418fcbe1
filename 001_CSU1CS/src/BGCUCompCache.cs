/*
 * Builds and runs, for one unit's game object, a set of plain C# element objects derived from
 * BGCUCompElement, which share the cache through the reference they get in their constructor.
 * InitAsBattleUnit or InitAsBullet picks which elements to create from game-database descriptors
 * and then calls InitComponents, which runs Awake, Start and OnEnable across every non-null
 * element in a fixed order. OnUpdate, OnLateUpdate and OnThreadUpdate forward ticks to the
 * elements only while the cache is active, and OnEnable and OnDisable set and clear that state.
 * The Slow variants destroy the current elements, null every reference and rebuild, so the same
 * object can be set up again with a different role or resource.
 */
using UnityEngine;
using DG.Tweening;
using GPUSkinning;
public class BGCUCompCache : WELLANOMonoBehaviour
{
	public static float updateInterval = 0.1f;
	public Transform CTransform;
	public Animation CAnimation;
	public Animator CAnimator;
	public GPUSkinning_Animator CGSAnimator;
	public BGCUAnimPriorCtrl CAnimPriorCtrl;
	public BGCUDataController CDataController;
	public BGCUMaterialController CMaterialCtrl;
	public BGCUEffectController CEffectController;
	public BGCUInvisibilityEfxRenderer CInvisibilityEfxRenderer;
	public BGCUInvisibilityOpaqueRenderer CInvisibilityOpaqueRenderer;
	public BGCUAnimStateCtrl CAnimStateCtrl;
	public BGCUAnimatorController CAnimatorController;
	public BGCUMovement CMovment;
	public BGCUMovementController CMovmentCtrl;
	public BGCUBuffDisplay CBuffDisplay;
	public BGCUShadowRenderer CShadowRenderer;
	public BGUUIDisplayController CUIDisplay;
	public UISmallMapLogic CSmallMapLogic;
	public BGCUFOWRevealer CFOWRevealer;
	public BGCUFOWRenderers CFOWRenderers;
	public BGCUDeathDisplay CDeathDisplay;
	public BGCUHeroDisplay CHeroDisplay;
	public BGCUScaleCtrl CScaleCtrl;
	public BGCUColorCtrl CColorCtrl;
	public BGCUSpeColorCtrl CSpeColorCtrl;
	public BGCUTurretController CTurretCtrl;
	public BGCUDroneController CDroneCtrl;
	public BGCURagdollController CRagdollCtrl;
	public DevourController CDevourCtrl;
	public U1UnitCompType type;
	public GPUSkinning_Com GScomponent;
	/// <summary>
	/// Gates OnUpdate, OnLateUpdate and OnThreadUpdate. It starts false, so nothing ticks until
	/// OnEnable (through InitComponents) or Active sets it, and OnDisable clears it.
	/// </summary>
	private bool _active = false;
	public float lastUpdateTime;
	/// <summary>
	/// Added only in AR mode. Unlike the element objects it is a real Unity component, so
	/// DeleteAllComp destroys it with DestroyImmediate.
	/// </summary>
	public FadeInComponent FadeInCom;
	/// <summary>
	/// Turns ticking back on without running any element's OnEnable hook.
	/// </summary>
	public void Active()
	{
		_active = true;
	}

	/// <summary>
	/// CTransform must be assigned before any element is constructed, because the BGCUCompElement
	/// constructor copies compCache.CTransform into the element's own transform field.
	/// </summary>
	public void InitAsBattleUnit(int resID, int skinResID)
	{
		type = U1UnitCompType.BattleUnit;
		CTransform = transform;
		CAnimation = GetComponent<Animation>();
		CAnimator = GetComponent<Animator>();

		// The search includes children. The animator it returns becomes CGSAnimator, which serves
		// as the last animation fallback below and gets late and thread ticks of its own.
		GScomponent = GetComponentInChildren<GPUSkinning_Com>();
		if(GScomponent != null)
		{
			CGSAnimator = GScomponent.GetAnimator();
		}

		// The visual descriptor is replaced by the skin's descriptor only when skinResID is
		// positive and the database has an entry for it. For example, skin 0 or a skin with no
		// entry keeps the base descriptor. The S descriptor always comes from the base resID, so
		// radius values are never taken from a skin.
		CSCUnitCDesc cDesc = CSCGameDB.GetInstance().GetUnitCDesc(resID);
		if (skinResID > 0)
		{
			CSCUnitCDesc skinCDesc = CSCGameDB.GetInstance().GetUnitCDesc(skinResID);
			if (skinCDesc != null)
			{
				cDesc = skinCDesc;
			}
		}
		CSCUnitSDesc sDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
		CDataController = new BGCUDataController(this);
		CDataController.displayPriority = cDesc.display_priority;
		CDataController.resID = resID;
		CDataController.skinResID = skinResID;
		CDataController.unitCDesc = cDesc;
		CDataController.radius = (float)sDesc.radius;
		// A positive visual_radius is scaled by the descriptor scale, otherwise the unscaled
		// server radius is used. For example, visual_radius 1.5 with scale 2 gives 3, and
		// visual_radius 0 with radius 0.8 gives 0.8.
		if (cDesc.visual_radius > 0.0f) CDataController.visualRadius = cDesc.visual_radius * cDesc.scale;
		else CDataController.visualRadius = (float)sDesc.radius;
		// Same fallback for the shoot point. For example, hit_height 0, height 2 and scale 1.5
		// give 3, while hit_height 1 gives 1.5.
		if (cDesc.hit_height > 0) CDataController.shootPointHeight = cDesc.hit_height * cDesc.scale;
		else CDataController.shootPointHeight = cDesc.height * cDesc.scale;
		CDataController.visualHeight = cDesc.height * cDesc.scale;
		CDataController.Init();
		CMaterialCtrl = new BGCUMaterialController(this);
		CMaterialCtrl.Init();
		// This second lookup also calls InitGPUSkinning, which needs CDataController, so it has to
		// follow the data controller's creation and Init.
		GScomponent = GetComponentInChildren<GPUSkinning_Com>();
		if(GScomponent != null)
		{
			CGSAnimator = GScomponent.GetAnimator();
			CDataController.InitGPUSkinning();
		}
		CEffectController = new BGCUEffectController(this);
		CUIDisplay = new BGUUIDisplayController(this);
		// Only one animation backend is wired, in priority order. Legacy Animation gets the prior
		// and state controllers. Otherwise a Unity Animator or a GPU skinning animator each get a
		// BGCUAnimatorController.
		if (CAnimation != null)
		{
			CAnimPriorCtrl = new BGCUAnimPriorCtrl(this);
			CAnimStateCtrl = new BGCUAnimStateCtrl(this);
		}
		else if(CAnimator != null)
		{
			CAnimatorController = new BGCUAnimatorController(this);
		}
		else if(CGSAnimator != null)
		{
			CAnimatorController = new BGCUAnimatorController(this);
		}
		CShadowRenderer = new BGCUShadowRenderer(this);
		if (cDesc != null)
		{
            // When the physics type is Collider or the global select switch is on, a box is added.
            // Its x and z equal the diameter and its y is 1.5 times the unscaled descriptor
            // height. For example, radius 0.5 and height 2 give a size of (1, 3, 1).
            if (cDesc.physics_type == (int)BGCUPhysicsType.Collider || LuaObjectUtil.GetEnableAllUnitSelect())
            {
                BoxCollider entityCollider = gameObject.AddComponent<BoxCollider>();
                entityCollider.size = new Vector3((float)(sDesc.radius * 2), cDesc.height * 1.5f, (float)(sDesc.radius * 2));
            }
            else if (cDesc.physics_type == (int)BGCUPhysicsType.CharacterController)
            {
                CRagdollCtrl = new BGCURagdollController(this);
            }
			// Ground character movement gets a movement controller that rotates the whole
			// character at the descriptor's turn speed.
			if (cDesc.move_type == (int)BGCUMoveType.GroundCharacterController)
			{
				CMovmentCtrl = new BGCUMovementController(this);
				CMovmentCtrl.rotationType = BGCURotationType.Character;
				CMovmentCtrl.turnSpeed = cDesc.turn_speed;
			}
			// For the three turret turn types, a turret controller is created and bound to the
			// named spine joint. The movement controller is reused if it exists or created if not,
			// and its rotationType is overwritten with the turret type. A unit that has both a
			// ground move type and a turret ends up with the turret type.
			if (cDesc.turn_type == (int)BGCURotationType.JointTurret || cDesc.turn_type == (int)BGCURotationType.All || cDesc.turn_type == (int)BGCURotationType.Directly)
			{
				CTurretCtrl = new BGCUTurretController(this);
				CTurretCtrl.jointName = "Bip01 Spine1";
				CTurretCtrl.turnSpeed = cDesc.turn_speed;
				CTurretCtrl.SetTurnType((BGCURotationType)cDesc.turn_type);
				if (CMovmentCtrl == null) CMovmentCtrl = new BGCUMovementController(this);
				CMovmentCtrl.rotationType = (BGCURotationType)cDesc.turn_type;
			}
			// At most one function component is created: Devour takes precedence and Drone is the
			// alternative.
			if (cDesc.function_comp == (int)BGCUFunctionComp.Devour)
			{
				CDevourCtrl = new DevourController(this);
			}
			else if (cDesc.function_comp == (int)BGCUFunctionComp.DroneComp)
			{
				CDroneCtrl = new BGCUDroneController(this);
			}
		}
		CMovment = new BGCUMovement(this);
		CBuffDisplay = new BGCUBuffDisplay(this);
		CDeathDisplay = new BGCUDeathDisplay(this);

		CScaleCtrl = new BGCUScaleCtrl(this);
		CColorCtrl = new BGCUColorCtrl(this);
		CSpeColorCtrl = new BGCUSpeColorCtrl(this);
		if (LuaARUtil.IsARMode())
		{
			FadeInCom = gameObject.AddComponent<FadeInComponent>();
		}
		// Runs last so that every element chosen above exists before the Awake, Start and OnEnable
		// hooks are forwarded.
		InitComponents();
	}
	/// <summary>
	/// Teardown must come before ClearAll, because ClearAll drops the references DeleteAllComp
	/// needs to reach the elements and the BoxCollider. DestroyImmediate removes the old collider
	/// at once, so InitAsBattleUnit can add a fresh one without two coexisting.
	/// </summary>
	public void InitAsBattleUnitSlow(int resID, int skinResID)
	{
		DeleteAllComp();
		ClearAll();
		InitAsBattleUnit(resID, skinResID);
	}
	/// <summary>
	/// A minimal set for bullets: no animation backend, collider, movement or UI elements, and no
	/// Init calls on the data or material controllers.
	/// </summary>
	public void InitAsBullet()
	{
		type = U1UnitCompType.Bullet;
		CTransform = transform;
		CDataController = new BGCUDataController(this);
		CMaterialCtrl = new BGCUMaterialController(this);
		CEffectController = new BGCUEffectController(this);
		CBuffDisplay = new BGCUBuffDisplay(this);
		InitComponents();
	}
	/// <summary>
	/// Unity components are destroyed immediately rather than at the end of the frame.
	/// </summary>
	private void DeleteComp(Component behaviour)
	{
		if (behaviour == null) return;
		GameObject.DestroyImmediate(behaviour);
	}
	/// <summary>
	/// Element objects are not Unity objects, so teardown only runs their OnDestroy hook. The
	/// cache's own field keeps pointing at the element until ClearAll runs.
	/// </summary>
	private void DeleteComp(BGCUCompElement element)
	{
		if (element == null) return;
		element.OnDestroy();
		element = null;
	}
	/// <summary>
	/// Runs element OnDestroy hooks, nulls every reference, then rebuilds the object as a bullet.
	/// </summary>
	public void InitAsBulletSlow()
	{
		DeleteComp(CUIDisplay);
		DeleteComp(CAnimPriorCtrl);
		DeleteComp(CAnimStateCtrl);
		DeleteComp(CAnimatorController);
		DeleteComp(CShadowRenderer);
		DeleteComp(CRagdollCtrl);
		DeleteComp(CMovmentCtrl);
		DeleteComp(CTurretCtrl);
		DeleteComp(CDevourCtrl);
		DeleteComp(CDroneCtrl);
		DeleteComp(CHeroDisplay);
		DeleteComp(CMovment);
		DeleteComp(CBuffDisplay);
		DeleteComp(CDeathDisplay);
		DeleteComp(CScaleCtrl);
		DeleteComp(CColorCtrl);
		DeleteComp(CFOWRevealer);
		DeleteComp(CFOWRenderers);
		DeleteComp(CEffectController);
		DeleteComp(CMaterialCtrl);
		DeleteComp(CDataController);
		DeleteComp(CSpeColorCtrl);
		ClearAll();
		InitAsBullet();
	}
	/// <summary>
	/// Mirrors Unity's Awake, Start, OnEnable sequence for the element set. Because OnEnable sets
	/// _active, this call is what lets the per-frame ticks start.
	/// </summary>
	public void InitComponents()
	{
		Awake();
		Start();
		OnEnable();
		
	}

	/// <summary>
	/// The FOW renderer and FOW revealer roles exclude each other: enabling one disables and drops
	/// the other. In AR mode this method returns without changing either role.
	/// </summary>
	public void SetAsFowRederer()
	{
		if (LuaARUtil.IsARMode())
		{
			return;
		}
		if (CFOWRenderers == null)
		{
			// Setting Enable to true runs OnAwake, OnStart and OnEnable for a new element. An
			// existing element only gets OnEnable.
			CFOWRenderers = new BGCUFOWRenderers(this);
			CFOWRenderers.Enable = true;
		}
		else
		{
			CFOWRenderers.OnEnable();
		}
		if (CFOWRevealer != null)
		{
			CFOWRevealer.OnDisable();
			CFOWRevealer = null;
		}
	}
	/// <summary>
	/// Unlike SetAsFowRederer, there is no AR-mode early return here.
	/// </summary>
	public void SetAsFowRevealer(double minRange, double maxRange)
	{
		if (CFOWRevealer == null)
		{
			CFOWRevealer = new BGCUFOWRevealer(this);
			CFOWRevealer.Enable = true;
		}
		else
		{
			CFOWRevealer.OnEnable();
		}
		// The range is packed as (min, max) floats and rewritten on every call, including when the
		// revealer already existed.
		CFOWRevealer.range = new Vector2((float)minRange, (float)maxRange);
		if (CFOWRenderers != null)
		{
			CFOWRenderers.OnDisable();

			CFOWRenderers = null;
		}
	}
	/// <summary>
	/// Needs both the data controller and its descriptor, and silently does nothing without them.
	/// An existing renderer is reused, and Init is called again with the descriptor's display type
	/// on every call.
	/// </summary>
	public void InvisiblityRendererInit()
	{
		if (CDataController == null)
		{
			return;
		}
		CSCUnitCDesc cDesc = CDataController.unitCDesc;
		if (cDesc == null) return;
		if (CInvisibilityEfxRenderer == null)
		{
			CInvisibilityEfxRenderer = new BGCUInvisibilityEfxRenderer(this);
		}
		CInvisibilityEfxRenderer.Init((BGCUInvisibleDisplayType)cDesc.inv_disp_type);
	}
	/// <summary>
	/// Only drops references and runs no hooks, so call DeleteAllComp or the element teardown
	/// first. GScomponent, FadeInCom, CInvisibilityOpaqueRenderer, CSmallMapLogic, type and _active
	/// are left as they are.
	/// </summary>
	public void ClearAll()
	{
		CTransform = null;
		CAnimation = null;
		CAnimator = null;
		CGSAnimator = null;
		CAnimPriorCtrl = null;
		CAnimStateCtrl = null;
		CDataController = null;
		CMaterialCtrl = null;
		CEffectController = null;
		CInvisibilityEfxRenderer = null;
		CAnimatorController = null;
		CMovment = null;
		CBuffDisplay = null;
		CShadowRenderer = null;
		CUIDisplay = null;
		CFOWRevealer = null;
		CFOWRenderers = null;
		CDeathDisplay = null;
		CHeroDisplay = null;
		CScaleCtrl = null;
		CColorCtrl = null;
		CSpeColorCtrl = null;
		CTurretCtrl = null;
		CDroneCtrl = null;
		CMovmentCtrl = null;
		CRagdollCtrl = null;
		CDevourCtrl = null;
	}
	/// <summary>
	/// Each element gets its OnDestroy hook. The BoxCollider currently on the object and the
	/// fade-in component are then destroyed immediately.
	/// </summary>
	private void DeleteAllComp()
	{
		DeleteComp(CUIDisplay);
		DeleteComp(CAnimPriorCtrl);
		DeleteComp(CAnimStateCtrl);
		DeleteComp(CAnimatorController);
		DeleteComp(CShadowRenderer);
		DeleteComp(CRagdollCtrl);
		DeleteComp(CMovmentCtrl);
		DeleteComp(CTurretCtrl);
		DeleteComp(CDevourCtrl);
		DeleteComp(CDroneCtrl);
		DeleteComp(CHeroDisplay);
		DeleteComp(CMovment);
		DeleteComp(CBuffDisplay);
		DeleteComp(CDeathDisplay);
		DeleteComp(CScaleCtrl);
		DeleteComp(CColorCtrl);
		DeleteComp(CFOWRevealer);
		DeleteComp(CFOWRenderers);
		DeleteComp(CEffectController);
		DeleteComp(CMaterialCtrl);
		DeleteComp(CDataController);
		DeleteComp(GetComponent<BoxCollider>());
		DeleteComp(FadeInCom);
	}
	/// <summary>
	/// Called from InitComponents. The null checks let the same forwarding serve both full units
	/// and bullets, which only have a few elements.
	/// </summary>
	public void Awake()
	{
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnAwake();
		if (CDataController != null) CDataController.OnAwake();
		if (CMaterialCtrl != null) CMaterialCtrl.OnAwake();
		if (CEffectController != null) CEffectController.OnAwake();
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnAwake();
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnAwake();
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnAwake();
		if (CAnimatorController != null) CAnimatorController.OnAwake();
		if (CMovment != null) CMovment.OnAwake();
		if (CMovmentCtrl != null) CMovmentCtrl.OnAwake();
		if (CBuffDisplay != null) CBuffDisplay.OnAwake();
		if (CShadowRenderer != null) CShadowRenderer.OnAwake();
		if (CUIDisplay != null) CUIDisplay.OnAwake();
		if (CDeathDisplay != null) CDeathDisplay.OnAwake();
		if (CHeroDisplay != null) CHeroDisplay.OnAwake();
		if (CScaleCtrl != null) CScaleCtrl.OnAwake();
		if (CColorCtrl != null) CColorCtrl.OnAwake();
		if (CTurretCtrl != null) CTurretCtrl.OnAwake();
		if (CDroneCtrl != null) CDroneCtrl.OnAwake();
		if (CRagdollCtrl != null) CRagdollCtrl.OnAwake();
		if (CDevourCtrl != null) CDevourCtrl.OnAwake();
		if (CSpeColorCtrl != null) CSpeColorCtrl.OnAwake();
	}
	public void Start()
	{
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnStart();
		if (CDataController != null) CDataController.OnStart();
		if (CMaterialCtrl != null) CMaterialCtrl.OnStart();
		if (CEffectController != null) CEffectController.OnStart();
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnStart();
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnStart();
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnStart();
		if (CAnimatorController != null) CAnimatorController.OnStart();
		if (CMovment != null) CMovment.OnStart();
		if (CMovmentCtrl != null) CMovmentCtrl.OnStart();
		if (CBuffDisplay != null) CBuffDisplay.OnStart();
		if (CShadowRenderer != null) CShadowRenderer.OnStart();
		if (CUIDisplay != null) CUIDisplay.OnStart();
		if (CDeathDisplay != null) CDeathDisplay.OnStart();
		if (CHeroDisplay != null) CHeroDisplay.OnStart();
		if (CScaleCtrl != null) CScaleCtrl.OnStart();
		if (CColorCtrl != null) CColorCtrl.OnStart();
		if (CTurretCtrl != null) CTurretCtrl.OnStart();
		if (CDroneCtrl != null) CDroneCtrl.OnStart();
		if (CRagdollCtrl != null) CRagdollCtrl.OnStart();
		if (CDevourCtrl != null) CDevourCtrl.OnStart();
		if (CSpeColorCtrl != null) CSpeColorCtrl.OnStart();
	}
	/// <summary>
	/// The GPU skinning animator is handed the data controller before the colour, FOW and fade
	/// hooks run. _active is set last, so ticks begin only after every hook has run.
	/// </summary>
	public void OnEnable()
	{
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnEnable();
		if (CDataController != null) CDataController.OnEnable();
		if (CMaterialCtrl != null) CMaterialCtrl.OnEnable();
		if (CEffectController != null) CEffectController.OnEnable();
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnEnable();
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnEnable();
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnEnable();
		if (CAnimatorController != null) CAnimatorController.OnEnable();
		if (CMovment != null) CMovment.OnEnable();
		if (CMovmentCtrl != null) CMovmentCtrl.OnEnable();
		if (CBuffDisplay != null) CBuffDisplay.OnEnable();
		if (CShadowRenderer != null) CShadowRenderer.OnEnable();
		if (CUIDisplay != null) CUIDisplay.OnEnable();
		if (CDeathDisplay != null) CDeathDisplay.OnEnable();
		if (CHeroDisplay != null) CHeroDisplay.OnEnable();
		if (CScaleCtrl != null) CScaleCtrl.OnEnable();
		if (CColorCtrl != null) CColorCtrl.OnEnable();
		if (CTurretCtrl != null) CTurretCtrl.OnEnable();
		if (CDroneCtrl != null) CDroneCtrl.OnEnable();
		if (CRagdollCtrl != null) CRagdollCtrl.OnEnable();
		if (CDevourCtrl != null) CDevourCtrl.OnEnable();

		if (GScomponent != null)
		{
			GScomponent.GetAnimator().SetDataController(CDataController);
		}

		if (CSpeColorCtrl != null) CSpeColorCtrl.OnEnable();
		if (CFOWRenderers != null) CFOWRenderers.OnEnable();
		if (CFOWRevealer != null) CFOWRevealer.OnEnable();
		if (FadeInCom != null) FadeInCom.EnableMaterial();
		_active = true;
	}
	/// <summary>
	/// Clears _active first so no tick reaches an element while it is being disabled. The data and
	/// material controllers are disabled after the other elements.
	/// </summary>
	public void OnDisable()
	{
		_active = false;
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnDisable();
		if (CEffectController != null) CEffectController.OnDisable();
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnDisable();
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnDisable();
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnDisable();
		if (CAnimatorController != null) CAnimatorController.OnDisable();
		if (CMovment != null) CMovment.OnDisable();
		if (CMovmentCtrl != null) CMovmentCtrl.OnDisable();
		if (CBuffDisplay != null) CBuffDisplay.OnDisable();
		if (CShadowRenderer != null) CShadowRenderer.OnDisable();
		if (CUIDisplay != null) CUIDisplay.OnDisable();
		if (CDeathDisplay != null) CDeathDisplay.OnDisable();
		if (CHeroDisplay != null) CHeroDisplay.OnDisable();
		if (CScaleCtrl != null) CScaleCtrl.OnDisable();
		if (CColorCtrl != null) CColorCtrl.OnDisable();
		if (CTurretCtrl != null) CTurretCtrl.OnDisable();
		if (CDroneCtrl != null) CDroneCtrl.OnDisable();
		if (CRagdollCtrl != null) CRagdollCtrl.OnDisable();
		if(CDevourCtrl != null) CDevourCtrl.OnDisable();
		if (CDataController != null) CDataController.OnDisable();
		if (CMaterialCtrl != null) CMaterialCtrl.OnDisable();
		if (CSpeColorCtrl != null) CSpeColorCtrl.OnDisable();
		if (CFOWRenderers != null) CFOWRenderers.OnDisable();
		if (CFOWRevealer != null) CFOWRevealer.OnDisable();
	}
	/// <summary>
	/// Forwards destroy hooks to every element, including the FOW ones. It does not null references
	/// or clear _active, and it is separate from the empty OnDestroy below.
	/// </summary>
	public void CustomOnDestroy()
	{
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnDestroy();
		if (CDataController != null) CDataController.OnDestroy();
		if (CMaterialCtrl != null) CMaterialCtrl.OnDestroy();
		if (CEffectController != null) CEffectController.OnDestroy();
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnDestroy();
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnDestroy();
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnDestroy();
		if (CAnimatorController != null) CAnimatorController.OnDestroy();
		if (CMovment != null) CMovment.OnDestroy();
		if (CMovmentCtrl != null) CMovmentCtrl.OnDestroy();
		if (CBuffDisplay != null) CBuffDisplay.OnDestroy();
		if (CShadowRenderer != null) CShadowRenderer.OnDestroy();
		if (CUIDisplay != null) CUIDisplay.OnDestroy();
		if (CDeathDisplay != null) CDeathDisplay.OnDestroy();
		if (CHeroDisplay != null) CHeroDisplay.OnDestroy();
		if (CScaleCtrl != null) CScaleCtrl.OnDestroy();
		if (CColorCtrl != null) CColorCtrl.OnDestroy();
		if (CTurretCtrl != null) CTurretCtrl.OnDestroy();
		if (CDroneCtrl != null) CDroneCtrl.OnDestroy();
		if (CRagdollCtrl != null) CRagdollCtrl.OnDestroy();
		if (CDevourCtrl != null) CDevourCtrl.OnDestroy();
		if (CSpeColorCtrl != null) CSpeColorCtrl.OnDestroy();
		if (CFOWRenderers != null) CFOWRenderers.OnDestroy();
		if (CFOWRevealer != null) CFOWRevealer.OnDestroy();
	}
	public void OnDestroy()
	{
	}
	/// <summary>
	/// Resets only the devour controller, the animator controller and the GPU skinning component.
	/// Other elements keep their state.
	/// </summary>
	public void Reset()
	{
		if (CDevourCtrl != null) CDevourCtrl.OnReset();
		if (CAnimatorController != null) CAnimatorController.OnReset();
		if(GScomponent != null) 
		{
			GScomponent.OnReset();
		}
	}
	/// <summary>
	/// Each element's tick is wrapped in a named profiler sample. OnUpdateInvoke also checks the
	/// element's own enable flag. CScaleCtrl is not ticked here: it gets late and thread updates
	/// instead.
	/// </summary>
	public void OnUpdate()
	{
		if (!_active) return;
		U1Profile.BeginSample("CAnimPriorCtrl.OnUpdate");
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CDataController.OnUpdate");
		if (CDataController != null) CDataController.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CMaterialCtrl.OnUpdate");
		if (CMaterialCtrl != null) CMaterialCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CEffectController.OnUpdate");
		if (CEffectController != null) CEffectController.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CInvisibilityEfxRenderer.OnUpdate");
		if (CInvisibilityEfxRenderer != null) CInvisibilityEfxRenderer.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CInvisibilityOpaqueRenderer.OnUpdate");
		if (CInvisibilityOpaqueRenderer != null) CInvisibilityOpaqueRenderer.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CAnimStateCtrl.OnUpdate");
		if (CAnimStateCtrl != null) CAnimStateCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CAnimatorController.OnUpdate");
		if (CAnimatorController != null) CAnimatorController.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CMovment.OnUpdate");
		if (CMovment != null) CMovment.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CMovmentCtrl.OnUpdate");
		if (CMovmentCtrl != null) CMovmentCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CBuffDisplay.OnUpdate");
		if (CBuffDisplay != null) CBuffDisplay.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CShadowRenderer.OnUpdate");
		if (CShadowRenderer != null) CShadowRenderer.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CUIDisplay.OnUpdate");
		if (CUIDisplay != null) CUIDisplay.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CDeathDisplay.OnUpdate");
		if (CDeathDisplay != null) CDeathDisplay.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CHeroDisplay.OnUpdate");
		if (CHeroDisplay != null) CHeroDisplay.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CColorCtrl.OnUpdate");
		if (CColorCtrl != null) CColorCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CTurretCtrl.OnUpdate");
		if (CTurretCtrl != null) CTurretCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CDroneCtrl.OnUpdate");
		if (CDroneCtrl != null) CDroneCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CRagdollCtrl.OnUpdate");
		if (CRagdollCtrl != null) CRagdollCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CDevourCtrl.OnUpdate");
		if (CDevourCtrl != null) CDevourCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
		U1Profile.BeginSample("CSpeColorCtrl.OnUpdate");
		if (CSpeColorCtrl != null) CSpeColorCtrl.OnUpdateInvoke();
		U1Profile.EndSample();
	}

	/// <summary>
	/// A smaller set than OnUpdate. Movement runs first and the GPU skinning animator runs last,
	/// after the scale and movement controllers.
	/// </summary>
	public void OnLateUpdate()
	{
		if (!_active) return;
		if (CMovment != null) CMovment.OnLateUpdate();
		if (CDataController != null) CDataController.OnLateUpdate();
		if (CAnimPriorCtrl != null) CAnimPriorCtrl.OnLateUpdate();
		if (CTurretCtrl != null) CTurretCtrl.OnLateUpdate();
		if (CFOWRevealer != null) CFOWRevealer.OnLateUpdate();
		if (CFOWRenderers != null) CFOWRenderers.OnLateUpdate();
		if (CScaleCtrl != null) CScaleCtrl.OnLateUpdate();
		if (CMovmentCtrl != null) CMovmentCtrl.OnLateUpdate();

		if (CGSAnimator != null)
			CGSAnimator.OnLateUpdate();
	}

	/// <summary>
	/// Timing comes in as parameters. The elements receive the frame delta, while the GPU skinning
	/// animator receives the time since level load.
	/// </summary>
	public void OnThreadUpdate(float deltaTime, float timeSinceLevelLoad)
	{
		if (!_active) return;
		if (CMovment != null) CMovment.OnThreadUpdate(deltaTime);
		if (CScaleCtrl != null) CScaleCtrl.OnThreadUpdate(deltaTime);
		if (CAnimatorController != null) CAnimatorController.OnThreadUpdate(deltaTime);
		if (CMovmentCtrl != null) CMovmentCtrl.OnThreadUpdate(deltaTime);

		if (CGSAnimator != null)
			CGSAnimator.OnThreadUpdate(timeSinceLevelLoad);
	}
	/// <summary>
	/// Only the turret controller receives the spawn target position. The movement controller,
	/// effect controller and animator controller get parameterless born hooks.
	/// </summary>
	public void OnBorn(Vector3 targetPos)
	{
		if (CMovmentCtrl != null) CMovmentCtrl.OnBorn();
		if (CTurretCtrl != null) CTurretCtrl.OnBorn(targetPos);
		if (CEffectController != null) CEffectController.OnBorn();
		if (CAnimatorController != null) CAnimatorController.OnBorn();
	}
	/// <summary>
	/// Death notifications go to the turret, UI, effect, shadow and animator elements only.
	/// </summary>
	public void OnDead()
	{
		if (CTurretCtrl != null) CTurretCtrl.OnDead();
		if (CUIDisplay != null) CUIDisplay.OnDead();
		if (CEffectController != null) CEffectController.OnDead();
		if (CShadowRenderer != null) CShadowRenderer.OnDead();
		if (CAnimatorController != null) CAnimatorController.OnDead();
	}
}

/// <summary>
/// Base for the elements owned by BGCUCompCache. The constructor captures the cache, its game
/// object and its CTransform, and the transform is copied at construction time, so an element built
/// before CTransform is set holds null.
/// </summary>
public abstract class BGCUCompElement
{
	public BGCUCompCache compCache;
	public GameObject gameObject;
	public Transform transform;
	private bool enable = true;
	/// <summary>
	/// The field initializer runs before the constructor body, so the check below sees an empty
	/// string and the name becomes the runtime type name, for example BGCUBuffDisplay.
	/// </summary>
	public string name = string.Empty;
	public BGCUCompElement(BGCUCompCache compCache)
	{
		this.compCache = compCache;
		this.gameObject = compCache.gameObject;
		this.transform = compCache.CTransform;
		if (string.IsNullOrEmpty(name))
		{
			name = this.GetType().Name;
		}
	}
	/// <summary>
	/// The getter reports the private flag, which starts true. Assigning true runs OnAwake, OnStart
	/// and OnEnable in that order, and assigning false runs OnDisable.
	/// </summary>
	public bool Enable
	{
		get
		{
			return enable;
		}
		set
		{
			if (value)
			{
				OnAwake();
				OnStart();
				OnEnable();
			}
			else
			{
				OnDisable();
			}
		}
	}
	public virtual void OnAwake() { }
	public virtual void OnStart() { }
	public virtual void OnEnable() { }
	public virtual void OnDisable() { }
	/// <summary>
	/// The cache's OnUpdate calls this rather than OnUpdate, so an element's own flag can suppress
	/// its per-frame work.
	/// </summary>
	public void OnUpdateInvoke()
	{
		if (enable) OnUpdate();
	}
	public virtual void OnUpdate() { }
	public virtual void OnDestroy() { }
}
