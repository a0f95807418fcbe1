/*
 * Keeps the per-unit view state for a battle unit: movement parameters that raise a dirty flag,
 * values derived from a target point for animation, a cached renderer with its property block, and
 * stacks of material, texture and color overrides. Each stack is a list where later entries win. A
 * change pushes or re-ranks an entry and applies the top one. A revert removes the entry and
 * reapplies whatever is now on top. Init must run first: it records the unit's starting material,
 * textures and colors as keep entries at the bottom. InitGPUSkinning sets the flag that OnEnable's
 * EnableGPUSkinning reads. OnDisable trims the stacks back to their kept entries, and the BU*
 * methods forward to BattleLogicUtil using netID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BGCUDataController : BGCUCompElement
{
    /// <summary>
    /// Zero vector used as the "no target" sentinel: attackDir, turnAngle and attackDist return 0
    /// while targetPos equals it.
    /// </summary>
    static Vector3 emptyPos = new Vector3();

	/// <summary>
	/// Set to true whenever direction or speed accepts a new value, and in OnEnable, so that a
	/// reader of the flag knows the movement parameters need re-sending.
	/// </summary>
	public bool moveParamDirty;
	float dirValue;
	float speedValue;

	public float skillTurnDuration;

	/// <summary>
	/// Extra height added by OnUnitSetFlyHeight for airborne units. It stays 0 unless AR mode is on
	/// at construction.
	/// </summary>
	float arFlyHeight = 0.0f;

	public float maxSightAngle;
	public float maxAttackDist;
	public int displayPriority;
	public CSCUnitCDesc unitCDesc;
	/// <summary>
	/// -1 is the default for both resource IDs until they are assigned elsewhere.
	/// </summary>
	public int resID = -1;
	public int skinResID = -1;

	bool isGPUSkinning;

    public BGCUDataController(BGCUCompCache compCache)
        : base(compCache)
    {
        if (LuaARUtil.IsARMode())
        {
            // Rolled once per unit, so each unit keeps its own fixed AR height offset for its
            // whole lifetime.
            arFlyHeight = (float)U1Helper.ShareRandom.GetDouble(10.0f, 20.0f);
        }
    }

	public int netID { get; private set; }
	public int skillTargetNetID { get; private set; }

    //朝向
	public float direction
	{
		set
		{
			// A change of 0.1 or less is ignored and the stored value stays unchanged. Each call
			// compares against the stored value, not the previous call. Example: with 5.0 stored,
			// 5.05 and 5.10 are both dropped, and 5.15 is accepted and sets the flag.
			if (Mathf.Abs(value-dirValue)>0.1f)
			{
				dirValue = value;
				moveParamDirty = true;
			}
		}		
		get
		{
			return dirValue;
		}
	}
	public float speed
	{
		set
		{
			// Same 0.1 dead band as direction. Small jitter in the incoming speed does not mark
			// the movement parameters dirty.
			if (Mathf.Abs(value-speedValue)>0.1f)
			{
				speedValue = value;
				moveParamDirty = true;
			}
		}
		get
		{
			return speedValue;
		}
	}

    //逻辑半径
	public float radius
	{get; set;}

    //障碍碰撞半径
	public float blockRadius
	{get;set;}	

    //视觉半径(for shoot)
	public float visualRadius
	{get;set;}	

	/// <summary>
	/// Absolute height, not an offset. GetVisiualPosition replaces the transform's y with this
	/// value.
	/// </summary>
	public float flyHeight //逻辑高度
	{get;protected set;}

	public float maxMoveTurnSpeed
	{get;protected set;}

	public int rotateType
	{get;protected set;}

    public float shootPointHeight
    { get; set; }

    public float visualHeight
    { get; set; }

	/// <summary>
	/// OnStart sets this to true. Nothing else in this class changes it.
	/// </summary>
	public bool isInCamera
	{ get; set; }

	Vector3 targetPos = new Vector3();
	public Vector3 TargetPos
	{
		get
		{
			return targetPos;
		}
		set
		{
			targetPos = value;
		}
	}

	//attackDir  入参（-1, 1)
	public float attackDir
	{
		// Signed yaw from the unit's facing to the target, wrapped to [-180, 180] and mapped onto
		// [-1, 1] across a sight cone of plus or minus maxSightAngle. Mathf.Lerp clamps its t, so
		// angles outside the cone saturate at the ends. Example: maxSightAngle 60 and the target
		// 30 degrees to the right give t = 30/120 + 0.5 = 0.75, which yields 0.5. At 90 degrees t
		// = 1.25, clamped to 1, which yields 1. A zero maxSightAngle returns 0 to avoid dividing
		// by it.
		get
		{
			Vector3 tp = this.targetPos;
			if (tp == emptyPos)
			{
				return 0;
			}

			if (maxSightAngle < 0.00001f)
			{
				return 0;
			}

			float dir = 0;

			//方向
			Vector3 ev =  Quaternion.LookRotation((targetPos - gameObject.transform.position).normalized).eulerAngles;

			float disValue = ev.y - gameObject.transform.rotation.eulerAngles.y;

			// The difference of two Euler yaws each in [0, 360) can fall in (-360, 360). One wrap
			// brings it into [-180, 180]. Example: target yaw 350 and facing 10 give 340, which
			// becomes -20, meaning 20 degrees to the left.
			if (disValue < -180) disValue = (float)disValue + 360;
			if (disValue > 180) disValue = (float)disValue - 360;

			dir = Mathf.Lerp(-1f, 1f, ((float)disValue) / (2.0f * maxSightAngle) + 0.5f);
			return dir;
		}
	}
	public float turnAngle
	{
		// The same wrapped yaw difference as attackDir, returned in raw degrees without a
		// sight-cone limit. A positive value means the target lies clockwise from the current
		// facing.
		get
		{
			if (targetPos == emptyPos)
			{
				return 0;
			}

			//方向
			Vector3 tp = targetPos - gameObject.transform.position;
			Quaternion q = Quaternion.LookRotation(tp.normalized);
			float dd = q.eulerAngles.y - gameObject.transform.rotation.eulerAngles.y;

			if (dd < -180) dd = (float)dd + 360;
			if (dd > 180) dd = (float)dd - 360;

			return dd;
		}
	}
	// 0-1
	public float attackDist
	{
		// Distance to the target as a fraction of maxAttackDist, clamped to [0, 1] by Mathf.Lerp.
		// Example: maxAttackDist 10 with the target 4 away gives 0.4, and 15 away gives 1. The
		// full 3D distance is used, so a height difference also counts.
		get
		{
			if (targetPos == emptyPos)
			{
				return 0;
			}

			if (maxAttackDist < 0.00001f)
			{
				return 0;
			}

			//距离
			Vector3 tp = targetPos - gameObject.transform.position;

			float dis = tp.magnitude;
			dis = Mathf.Lerp(0.0f, 1.0f, dis / maxAttackDist);

			return dis;
		}
	}

	float unitMaxSpeed = 1;
	public float UnitMaxSpeed
	{
		set
		{
			unitMaxSpeed = value;
		}
		get
		{
			return unitMaxSpeed;
		}
	}

	public float fadeoutDurtion = 1.0f;
	public float FadeoutDuration
	{
		get
		{
			return fadeoutDurtion;
		}
	}

	Vector3 lastFramePosition = Vector3.zero;
	public Vector3 GetLastFramePosition()
	{
		return lastFramePosition;
	}

    int globalQualityLevel = -1;

    public int GlobalQualityLevel
    {
        get
        {
            // Read from QualitySettings once and then cached. A quality level changed later is not
            // seen through this property.
            if (globalQualityLevel == -1)
            {
                globalQualityLevel = QualitySettings.GetQualityLevel();
            }
            return globalQualityLevel;

        }
    }

    public int attackEffectLevel { get; private set; }
    public int hitEffectLevel { get; private set; }
    public int buffEffectLevel { get; private set; }
    public int unitEffectLevel { get; private set; }
    public int bulletEffectLevel { get; private set; }
    public int meshLevel { get; private set; }
    public int fakeShadowLevel { get; private set; }

    private Renderer meshRenderer;
    public Renderer MeshRenderer
    {
        // Search order: a SkinnedMeshRenderer on the object, then one in its children, then a
        // MeshRenderer on the object, then one in its children. A found renderer is cached. When
        // none exists the search runs again on every access.
        get
        {
            if (meshRenderer == null)
            {
                if (gameObject != null)
                {
                    meshRenderer = gameObject.GetComponent<SkinnedMeshRenderer>();
                    if (meshRenderer == null)
                    {
                        meshRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
                    }
                }
            }

            if (meshRenderer == null)
            {
                if (gameObject != null)
                {
                    meshRenderer = gameObject.GetComponent<MeshRenderer>();
                    if (meshRenderer == null)
                    {
                        meshRenderer = gameObject.GetComponentInChildren<MeshRenderer>();
                    }
                }
            }

            return meshRenderer;
        }
    }

	/// <summary>
	/// True means the cached block already holds the renderer's values and may have pending edits.
	/// ApplyPropery resets it, and the next access re-reads the block from the renderer.
	/// </summary>
	bool propertyBlockDirty = false;
	MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
	public MaterialPropertyBlock PropertyBlock
	{
		// Callers edit the returned block in place. Repeated accesses before ApplyPropery return
		// the same object, so several SetX calls accumulate, and none reach the renderer until
		// ApplyPropery writes the block back.
		get
		{
			if (propertyBlockDirty == true)
			{
				return this.propertyBlock;
			}
            	
			if (MeshRenderer != null)
			{
                MeshRenderer.GetPropertyBlock(this.propertyBlock);
			}		

			propertyBlockDirty = true;		

			return this.propertyBlock;
		}
	}

	Material mat = null;
	public Material Mat
	{
		get
		{
			// Filled lazily from the renderer on first use and kept afterwards. If no renderer
			// exists yet, the next access tries again.
			if (mat == null)
			{
                if( MeshRenderer != null)
                {
                    mat = MeshRenderer.material;
                }
			}		

			return mat;
		}
		set
		{
            // After assigning to the renderer, the field stores what the renderer reports back
            // rather than the value passed in.
            if (MeshRenderer != null)
            {
                MeshRenderer.material = value;
                mat = MeshRenderer.material;
            }
            else
            {
                mat = value;
            }
		}
	}
		
	/// <summary>
	/// Pushes the accumulated block to the renderer and clears the flag, so the next PropertyBlock
	/// access starts again from the renderer's current state.
	/// </summary>
	public void ApplyPropery()
	{
        if (MeshRenderer != null)
        {
            MeshRenderer.SetPropertyBlock(this.propertyBlock);
        }

		propertyBlockDirty = false;
	}

	/// <summary>
	/// One entry of the texture stack. A non-empty path marks a texture loaded through the pool,
	/// which is unloaded when the entry is reverted or dropped in OnDisable. Entries with keep set
	/// survive OnDisable.
	/// </summary>
	public class BodyTextureInfo
	{
        public BodyTextureInfo(string _name, string _path, Texture _tex, int _property, bool _keep)
		{
			name = _name;
			path = _path;
			tex = _tex;
			property = _property;
			keep = _keep;
		}

		public bool keep;
		public string name;
		public string path;
		public Texture tex;
		public int property;
	}

    /// <summary>
    /// Texture override stack. The last entry for a property is its current texture and the first
    /// is its origin texture.
    /// </summary>
    List<BodyTextureInfo> bodyTextures = new List<BodyTextureInfo>();

	/// <summary>
	/// Records the material's current texture as a keep entry with no path, so it becomes the
	/// origin for that property and is never unloaded. It is skipped when the material lacks the
	/// property or the texture is null.
	/// </summary>
	void CacheMaterialTexture(string name, Material material, int property)
	{
		if(material == null || material.HasProperty(property) == false)
		{
			return;
		}

		Texture tex = material.GetTexture(property);
		if(tex == null)
		{
			return;
		}

		AddTexture(name, null, property, tex, true);
	}
	void CacheMaterialColor(string name, Material material, int property)
	{
		if(material == null ||  material.HasProperty(property) == false)
		{
			return;
		}

		Color color = material.GetColor(property);
		AddColor(name, property, color, true);
	}

	/// <summary>
	/// Registers the starting material as "_originMat" with keep set and top cleared. When the
	/// stack is empty it becomes entry 0, which GetOriginalMaterial and OnDisable treat as the
	/// base. It then caches the starting textures and colors as keep entries. Calling Init again
	/// re-ranks these entries by name rather than duplicating them.
	/// </summary>
	public void Init()
	{
		if (Mat != null)
		{
			AddMaterial("_originMat", null, Mat, (int)U1ConstDefine.U1UnitChangeTexture.TU_MAT|(int)U1ConstDefine.U1UnitChangeTexture.TU_NORMAL|(int)U1ConstDefine.U1UnitChangeTexture.TU_EMISSION|(int)U1ConstDefine.U1UnitChangeTexture.TU_Skin|(int)U1ConstDefine.U1UnitChangeTexture.TU_Stencil, true, false);
			CacheMaterialTexture("_MainTex", Mat, ShaderConst._MainTex);
			CacheMaterialTexture("_BumpMap", Mat, ShaderConst._BumpMap);
			CacheMaterialTexture("_EmissionMap", Mat, ShaderConst._EmissionMap);
			CacheMaterialTexture("_MatricesTex", Mat, (int)GSShaderConst.shaderPropID_MatricesTex);

			CacheMaterialColor("_Color", Mat, ShaderConst._Color);
			CacheMaterialColor("_SpecColor", Mat, ShaderConst._SpecColor);
			CacheMaterialColor("_FlickerColor", Mat, ShaderConst._FlickerColor);
		}
	}

	public void EnableGPUSkinning()
	{
		// Does nothing until InitGPUSkinning has set isGPUSkinning. The matrix texture comes from
		// the top of the texture stack for that property. Only the cached block is edited here; it
		// reaches the renderer at the next ApplyPropery.
		if (isGPUSkinning == true)
		{
			PropertyBlock.SetFloat(GSShaderConst.shaderPropID_GPUSkin_Tigger, 1);
            Texture bufferTexture = GetTopTextureWithProperty((int)GSShaderConst.shaderPropID_MatricesTex);
            if (bufferTexture != null)
            {
                PropertyBlock.SetTexture(GSShaderConst.shaderPropID_MatricesTex, bufferTexture);
            }
            
		}
	}

	public void InitGPUSkinning()
	{
		// Reads MeshRenderer.material without a null check, so a renderer must already exist. GPU
		// skinning is turned on only when both the GS component and the matrix texture are
		// present. Otherwise the keyword is removed from every stacked material.
		Texture bufferTexture = MeshRenderer.material.GetTexture(GSShaderConst.shaderPropID_MatricesTex);
		if (compCache.GScomponent != null && bufferTexture != null)
		{
			EnableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
			isGPUSkinning = true;
		}
		else
		{
			DisableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
			isGPUSkinning = false;
		}
	}

	public void OnStart()
	{
		isInCamera = true;
	}

	/// <summary>
	/// The renderer may sit on a child object, so its layer is copied from the unit's own layer.
	/// </summary>
	public override void OnEnable()
	{
		if (MeshRenderer != null)
		{
			MeshRenderer.gameObject.layer = gameObject.layer;
		}

		Color ambientColor = SceneInfoLoader.GetBakedUnitAmbient();
		compCache.CMaterialCtrl.SetColor(ShaderConst._AmbientColor, ambientColor);

		// Writes the backing fields directly to skip the 0.1 dead band, and forces the dirty flag
		// so the reset values are picked up as new.
		moveParamDirty = true;
		speedValue = 0;
		dirValue = 0;

		EnableGPUSkinning();
	}

	/// <summary>
	/// Captures the position after this frame's movement, so GetLastFramePosition returns where the
	/// unit was at the end of the last late update.
	/// </summary>
	[NoToLuaAttribute]
	public void OnLateUpdate()
	{
		if (transform != null)
		{
			lastFramePosition = transform.position;
		}
	}

	/// <summary>
	/// Supplies the inputs that attackDir, turnAngle and attackDist read: the cone and range used
	/// for normalising, and the target point. A zero target point disables all three.
	/// </summary>
	[NoToLuaAttribute]
	public void OnUnitProperty(float _maxSightAngle, float _maxAttackDist, Vector3 _targetPos)
	{
		maxSightAngle = _maxSightAngle;
		maxAttackDist = _maxAttackDist;
		targetPos = _targetPos;
	}

	/// <summary>
	/// Stores the unit's fixed properties. netID stays 0 until this runs, and every BU* query uses
	/// it. The movement component is notified afterwards because it needs the new rotateType.
	/// </summary>
	[NoToLuaAttribute]
    public void OnUnitFixedProperty(int _netID, float _flyHeight, float _blockRadius, float _visualRadius, float _maxMoveTurnSpeed, int _rotateType)
	{
		netID = _netID;
        flyHeight = _flyHeight;
		blockRadius = _blockRadius;
        maxMoveTurnSpeed = _maxMoveTurnSpeed;
        rotateType = _rotateType;

        if (compCache.CMovment != null)
        { 
            compCache.CMovment.OnSetRotateType();
        }
	}

	[NoToLuaAttribute]
	public void OnUnitSetSkillTarget(int _skillTargetNetID)
	{
		skillTargetNetID = _skillTargetNetID;
	}

    /// <summary>
    /// Heights below 1 are taken as they are. Anything at 1 or above gets the AR offset, which is 0
    /// outside AR mode. Example: with an offset of 15, an input of 5 becomes 20, while 0.5 stays
    /// 0.5.
    /// </summary>
    [NoToLuaAttribute]
    public void OnUnitSetFlyHeight(float _flyHeight)
    {
        if (_flyHeight < 1f)
        {
            flyHeight = _flyHeight;
        }
        else
        {
            flyHeight = _flyHeight + arFlyHeight; //ar模式下增加视觉高度。
        }
    }

	[NoToLuaAttribute]
	public void OnUnitSetSkillSlowTurnTarget(int _skillTargetNetID, float _duration)
	{
		skillTargetNetID = _skillTargetNetID;
		skillTurnDuration = _duration;

        CSPoint2D tPos = BattleLogicUtil.GetUnitCurPos(skillTargetNetID);
        // (0, 0), what GetUnitCurPos gives for a missing unit, leaves targetPos as it was.
        if(tPos.x == 0 && tPos.y == 0)
        {
            return;
        }

        // The 2D logic point maps x to x and y to z. The unit's own y is used, so the turn
        // computations measure a flat heading toward the target.
        targetPos = new Vector3((float)tPos.x, gameObject.transform.position.y, (float)tPos.y);
	}

    /// <summary>
    /// Returns curValue when getValue equals the invalid sentinel, and getValue otherwise. Example:
    /// CheckProperty(-1, -1, 5) returns 5, and CheckProperty(3, -1, 5) returns 3.
    /// </summary>
    [NoToLuaAttribute]
    public T CheckProperty<T>(T getValue, T invalid, T curValue)
    {
        if (getValue.Equals(invalid))
        {
            return curValue;
        }
        return getValue;
    }

    /// <summary>
    /// Only successful lookups are cached. A name that is not found is searched again on every
    /// call.
    /// </summary>
    Dictionary<string, Transform> anchorPoints = new Dictionary<string, Transform>();
    [NoToLuaAttribute]
    public Transform GetAnchorPoint( string name)
    {
        if (name == string.Empty || name == null)
            return null;

        Transform target = null;
        if (!anchorPoints.TryGetValue(name, out target))
        {
            target = LuaUtil.GetAnchorPoint(this.transform, name);
            if (target != null)
            {
                anchorPoints.Add(name, target);
            }
        }
        return target;
    }

    [NoToLuaAttribute]
    public Transform GetAnchorByIndex(int index)
    {
        // Indexes outside U1UnitAnchors return null instead of throwing.
        if (index < 0 || index >= U1ConstDefine.U1UnitAnchors.Length)
        {
            return null;
        }

        string anchorName = U1ConstDefine.U1UnitAnchors[index];
        return GetAnchorPoint(anchorName);
    }

	/// <summary>
	/// An entry matching both name and property is moved to the end, which makes it the new top,
	/// and takes the new texture and keep flag. Its stored path is left as it was. A new pair is
	/// appended.
	/// </summary>
	void AddTexture(string name, string path, int property, Texture tex, bool keep = false)
	{
		for (int i = 0; i < bodyTextures.Count; ++i)
		{
			BodyTextureInfo info = bodyTextures[i];
			if (info.name == name && info.property == property)
			{
				info.tex = tex;
				info.keep = keep;
				bodyTextures.RemoveAt(i);
				bodyTextures.Add(info);
				return;
			}
		}

		BodyTextureInfo inf = new BodyTextureInfo(name, path, tex, property, keep);
		bodyTextures.Add(inf);
	}

	/// <summary>
	/// Removes only the first entry matching both name and property. It returns null when there is
	/// none, so callers can tell whether anything was removed.
	/// </summary>
	BodyTextureInfo RemoveTexture(string name, int property)
	{
		BodyTextureInfo info = null;
		for (int i = 0; i < bodyTextures.Count; ++i)
		{
			BodyTextureInfo current = bodyTextures[i];
			if (current.name == name && current.property == property)
			{
				info = current;
				bodyTextures.RemoveAt(i);
				break;
			}
		}

		return info;
	}

    /// <summary>
    /// Returns the newest entry of any property, unlike GetTopTextureWithProperty, which filters by
    /// property.
    /// </summary>
    Texture GetTopTexture()
	{
		if (bodyTextures.Count <= 0)
		{
			return null;
		}

		BodyTextureInfo info = bodyTextures[bodyTextures.Count - 1];
		return info.tex;
	}

    [NoToLuaAttribute]
    public Texture GetTopTextureWithProperty(int property)
	{
		// Scans from the end, so the most recently pushed or re-ranked texture for the property
		// wins.
		for (int i = bodyTextures.Count - 1; i >= 0; --i)
		{
			BodyTextureInfo info = bodyTextures[i];
			if (info.property == property)
			{
				return info.tex;
			}
		}
		return null;
	}

    [NoToLuaAttribute]
	//返回某个属性贴图最初的图片
	public Texture GetOriginTextureWithProperty(int property)
	{
		// Scans from the front, so it returns the earliest entry for the property, which is
		// normally the one cached by Init.
		for (int i = 0; i < bodyTextures.Count; ++i)
		{
			BodyTextureInfo info = bodyTextures[i];
			if (info.property == property)
			{
				return info.tex;
			}
		}
		return null;
	}

    [NoToLuaAttribute]
	public bool ChangeTexture(string name, Texture texture, int property)
	{
		if (compCache == null || texture == null)
		{
			return false;
		}

	    // The texture is applied before it is recorded. Its path is null, so a revert or OnDisable
	    // never unloads it. With keep false, OnDisable drops it.
	    compCache.CMaterialCtrl.SetTexture(property, texture);
		AddTexture(name, null, property, texture, false);
		return true;
	}

    [NoToLuaAttribute]
	public bool ChangeTexture(string name, string path, int property)
	{
		if (compCache == null)
		{
			return false;
		}
			
		// Loaded through the object pool. The path is stored so that RevertChangeTexture or
		// OnDisable can unload it later. A failed load returns false and leaves the stack
		// untouched.
		Texture texture = BGObjectPoolManager.Instance.LoadAsset<Texture>(path, true);
		if (texture != null)
		{
			compCache.CMaterialCtrl.SetTexture(property, texture);
			AddTexture(name, path, property, texture, false);
			return true;
		}

		return false;
	}

    [NoToLuaAttribute]
	public void RevertChangeTexture(string name, int property)
	{
		// Removes the named entry, releases the pooled asset if it was loaded by path, and then
		// reapplies the next texture for the same property. If no entry for that property remains,
		// the renderer keeps whatever texture it currently has.
		BodyTextureInfo info = RemoveTexture(name, property);
		if (info == null)
		{
			//在切换皮肤后，卸掉加的材质送的材质时，找不到贴图会产生这个现象
			return;
		}

		if (string.IsNullOrEmpty(info.path) == false && BGObjectPoolManager.Instance != null)
		{
			BGObjectPoolManager.Instance.UnloadAsset(info.path, false);
		}

		Texture tex = GetTopTextureWithProperty(info.property);
		if (tex != null)
		{
            compCache.CMaterialCtrl.SetTexture(info.property, tex);
		}
	}

	/// <summary>
	/// One entry of the material stack. Entries with top set always stay above entries without it.
	/// The default event ID -10086 means the entry was added by name, and any negative ID makes
	/// lookups go by name.
	/// </summary>
	public class BodyMaterialInfo
	{
        public BodyMaterialInfo(string _name, string _path, Material _mat, int _textureMask, bool _keep, bool _top,int _matSourceEffectEventID = -10086)
		{
			name = _name;
			path = _path;
			mat = _mat;
			textureMask = _textureMask;
			keep = _keep;
			top = _top;
            matSourceEffectEventID = _matSourceEffectEventID;
		}

        public int matSourceEffectEventID = -10086;
		public bool keep;
		public bool top;
		public string name;
		public string path;
		public int textureMask;
		public Material mat;
	}
	/// <summary>
	/// Material stack. Entry 0 is the original from Init, the last entry is the one applied to the
	/// renderer, and top entries are grouped at the end.
	/// </summary>
	List<BodyMaterialInfo> bodyMaterials = new List<BodyMaterialInfo>();

	public class BodyMaterialKeywordInfo
	{
        public BodyMaterialKeywordInfo(string _keyword, Material _mat)
		{
			keyword = _keyword;
			mat = _mat;
		}

		public string keyword;
		public Material mat;
	}

	/// <summary>
	/// Keywords turned on through EnableMaterialKeyword. OnDisable uses them to turn each keyword
	/// off again on the top material.
	/// </summary>
	List<BodyMaterialKeywordInfo> bodyMaterialKeywords = new List<BodyMaterialKeywordInfo>();

	/// <summary>
	/// A non-top entry goes just after the highest non-top entry, below every top entry. Example:
	/// inserting D into [A, B, C(top)] gives [A, B, D, C(top)]. When Init's non-top original is
	/// present, the scan always finds a slot.
	/// </summary>
	void InsertMaterialToTop(BodyMaterialInfo info, bool top)
	{
		if (top == true || bodyMaterials.Count == 0)
		{
			bodyMaterials.Add (info);
		}
		else
		{
			for (int i = bodyMaterials.Count - 1; i >= 0; --i)
			{
				if (bodyMaterials[i].top == false)
				{
					bodyMaterials.Insert(i + 1, info);
					break;
				}
			}
		}
	}

	/// <summary>
	/// An existing entry with the same name gets the new material, mask and flags and is re-ranked;
	/// its path is left as it was. Otherwise a new entry with the default event ID is inserted.
	/// </summary>
	void AddMaterial(string name, string path, Material mat, int textureMask, bool keep = false, bool top = false)
	{
		for (int i = 0; i < bodyMaterials.Count; ++i)
		{
			BodyMaterialInfo info = bodyMaterials[i];
			if (info.name == name)
			{
				info.mat = mat;
				info.keep = keep;
				info.textureMask = textureMask;
				info.top = top;
				bodyMaterials.RemoveAt(i);
				InsertMaterialToTop(info, top);
				return;
			}
		}

        BodyMaterialInfo inf = new BodyMaterialInfo(name, path, mat, textureMask, keep, top);
		InsertMaterialToTop(inf, top);
	}

	/// <summary>
	/// A negative ID selects the first entry by name, and any other value selects by event ID. Only
	/// one entry is removed. Null is returned when nothing matches.
	/// </summary>
	BodyMaterialInfo RemoveMaterial(string name, int matInfoSourceID = -10086)
	{
		BodyMaterialInfo info = null;
        if (matInfoSourceID < 0)
        {
            for (int i = 0; i < bodyMaterials.Count; ++i)
            {
                if (bodyMaterials[i].name == name)
                {
                    info = bodyMaterials[i];
                    bodyMaterials.RemoveAt(i);
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < bodyMaterials.Count; ++i)
            {
                if (bodyMaterials[i].matSourceEffectEventID == matInfoSourceID)
                {
                    info = bodyMaterials[i];
                    bodyMaterials.RemoveAt(i);
                    break;
                }
            }
        }

		return info;
	}

	BodyMaterialInfo GetTopMaterialInfo()
	{
		if (bodyMaterials.Count <= 0)
		{
			return null;
		}

		BodyMaterialInfo info = bodyMaterials[bodyMaterials.Count - 1];
		return info;
	}

	Material GetTopMaterial()
	{
		if (bodyMaterials.Count <= 0)
		{
			return null;
		}

		BodyMaterialInfo info = bodyMaterials[bodyMaterials.Count - 1];
		return info.mat;
	}

	Material GetOriginalMaterial()
	{
		if (bodyMaterials.Count <= 0)
		{
			return null;
		}

		BodyMaterialInfo info = bodyMaterials[0];
		return info.mat;
	}

	/// <summary>
	/// Acts only when the block already overrides this texture. The override is replaced with the
	/// new material's own texture, so that a leftover from the previous material does not hide it.
	/// If the material has no texture, the old override stays.
	/// </summary>
	void ChangePBTextureIfNeed(int propID, Material mat)
	{
		if (PropertyBlock.GetTexture(propID) != null) 
		{
			Texture otex = mat.GetTexture(propID);
			if (otex != null)
			{
				PropertyBlock.SetTexture(propID, otex);
			}
		}
	}

	/// <summary>
	/// Stencil-masked properties are read from the new material into the block before the renderer
	/// switches. After the switch, the GPU-skinning keyword is set on every stacked material; each
	/// enable appends a keyword record, cleared in OnDisable. For each of main, normal and
	/// emission, a set mask bit pushes the stack's top texture, and a clear bit keeps the
	/// material's own. Example: a mask of TU_MAT alone applies the stacked _MainTex and takes
	/// _BumpMap and _EmissionMap from the material. ApplyPropery then writes the block once.
	/// </summary>
	void ApplyMaterial(Material mat, int textureMask)
	{
        if (MeshRenderer == null)
        {
            return;
        }

        if ((textureMask & (int)U1ConstDefine.U1UnitChangeTexture.TU_Stencil) > 0)
		{
			//换材质时，那么将原材质上的属性拷贝到新材质上
			//如果不拷贝，结果就是设置了材质不带这些属性，效果会不一样

			if(mat.HasProperty(ShaderConst._SpecColor)) //_SpecColor 描边色
			{
			    PropertyBlock.SetColor(ShaderConst._SpecColor, mat.GetColor(ShaderConst._SpecColor));
			}

			if (mat.HasProperty(ShaderConst._Color))
			{
                PropertyBlock.SetColor(ShaderConst._Color, mat.GetColor(ShaderConst._Color));
			}

            if (mat.HasProperty(ShaderConst._InvisibleAlpha))
			{
                PropertyBlock.SetFloat(ShaderConst._InvisibleAlpha, mat.GetFloat(ShaderConst._InvisibleAlpha));
			}
            
            //拷贝材质里的rim光上去
            if (mat.HasProperty(ShaderConst._RimLightInten))
            {
                PropertyBlock.SetFloat(ShaderConst._RimLightInten, mat.GetFloat(ShaderConst._RimLightInten));
            }
		}
        
        MeshRenderer.material = mat;

        if (compCache.GScomponent != null)
        {
            EnableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
        }
        else
        {
            DisableMaterialKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
        }

		if ((textureMask & (int)U1ConstDefine.U1UnitChangeTexture.TU_MAT) > 0)
		{
			Texture tex = GetTopTextureWithProperty(ShaderConst._MainTex);
			if (tex != null)
			{
				PropertyBlock.SetTexture(ShaderConst._MainTex, tex);
			}
		}
		else
		{
			ChangePBTextureIfNeed(ShaderConst._MainTex, mat);
		}

		if ((textureMask & (int)U1ConstDefine.U1UnitChangeTexture.TU_NORMAL) > 0)
		{
			Texture tex = GetTopTextureWithProperty(ShaderConst._BumpMap);
			if (tex != null)
			{
				PropertyBlock.SetTexture(ShaderConst._BumpMap, tex);
			}
		}
		else
		{
			ChangePBTextureIfNeed(ShaderConst._BumpMap, mat);
		}

		if ((textureMask & (int)U1ConstDefine.U1UnitChangeTexture.TU_EMISSION) > 0)
		{			
			Texture tex = GetTopTextureWithProperty(ShaderConst._EmissionMap);
			if (tex != null)
			{
				PropertyBlock.SetTexture(ShaderConst._EmissionMap, tex);
			}
		}
		else
		{
			ChangePBTextureIfNeed(ShaderConst._EmissionMap, mat);
		}

		// TU_DIRECT runs after the TU_MAT branch, so when both bits are set the material's own
		// main texture overrides the stacked one.
		if ((textureMask &(int)U1ConstDefine.U1UnitChangeTexture.TU_DIRECT) > 0)
		{
			if (mat.HasProperty(ShaderConst._MainTex))
			{
				if (mat.GetTexture(ShaderConst._MainTex) != null)
				{
					PropertyBlock.SetTexture(ShaderConst._MainTex, mat.GetTexture(ShaderConst._MainTex));
				}
			}
		}

		ApplyPropery();
	}

    [NoToLuaAttribute]
	public bool ChangeMaterial(string name, Material material, int textureMask, bool top = false)
	{
		if (compCache == null)
		{
			return false;
		}
        AddMaterial(name, null, material, textureMask, false, top);
        BodyMaterialInfo bodyMatInfo = GetTopMaterialInfo();
        ApplyMaterial(bodyMatInfo.mat, bodyMatInfo.textureMask);
       
		return true;
	}

    /// <summary>
    /// With a non-negative event ID, a new load always creates a separate entry tagged with that
    /// ID, even if another entry shares the name. That lets several effects push same-named
    /// materials and revert them one at a time. The fade-in component is refreshed only when a
    /// material was actually loaded. A failed load returns false with the stack unchanged.
    /// </summary>
    [NoToLuaAttribute]
    //path xxx.pre;
    public bool ChangeMaterial(string name, string path, int textureMask, bool top = false, int changeMatEffectEventID = -10086)
	{
		if (compCache == null)
		{
			return false;
		}

        // If the name or event ID is already in the stack, the entry is only re-ranked. Its
        // material is kept and nothing is reloaded; the new top of the stack is applied.
        if (changeMatEffectEventID < 0)
        {
            for (int i = 0; i < bodyMaterials.Count; ++i)
            {
                BodyMaterialInfo info = bodyMaterials[i];
                if (info.name == name)
                {
                    info.textureMask = textureMask;
                    info.top = top;
                    info.keep = false;
                    bodyMaterials.RemoveAt(i);
                    InsertMaterialToTop(info, top);
                    BodyMaterialInfo bodyMatInfo = GetTopMaterialInfo();
                    ApplyMaterial(bodyMatInfo.mat, bodyMatInfo.textureMask);
                    return true;
                }
            }
        }
        else
        {
            for (int i = 0; i < bodyMaterials.Count; ++i)
            {
                BodyMaterialInfo info = bodyMaterials[i];
                if (info.matSourceEffectEventID == changeMatEffectEventID)
                {
                    info.textureMask = textureMask;
                    info.top = top;
                    info.keep = false;
                    bodyMaterials.RemoveAt(i);
                    InsertMaterialToTop(info, top);
                    BodyMaterialInfo bodyMatInfo = GetTopMaterialInfo();
                    ApplyMaterial(bodyMatInfo.mat, bodyMatInfo.textureMask);
                    return true;
                }
            }
        }

		Material mat = BGObjectPoolManager.Instance.InstantiateObject(path, true) as Material;	
	    if (mat != null)
	    {
            if (changeMatEffectEventID < 0)
            {
                AddMaterial(name, path, mat, textureMask, false, top);
                BodyMaterialInfo bodyMatInfo = GetTopMaterialInfo();
                ApplyMaterial(bodyMatInfo.mat, bodyMatInfo.textureMask);
            }
            else
            {
                BodyMaterialInfo info = new BodyMaterialInfo(name, path, mat, textureMask, false, top, changeMatEffectEventID);
                InsertMaterialToTop(info, top);
                BodyMaterialInfo bodyMatInfo = GetTopMaterialInfo();
                ApplyMaterial(bodyMatInfo.mat, bodyMatInfo.textureMask);
            }
           
			
            if (compCache.FadeInCom)
            {
                compCache.FadeInCom.RefreshMat();
            }

	    	return true;
	    }
		
		return false;
	}

    [NoToLuaAttribute]
    public void RevertChangeMaterial(string name, int changeMatEffectEventID = -10086)
	{
        if (compCache == null)
		{
			return;
		}

        if (MeshRenderer == null)
        {
            return;
        }

		// The removed entry's material is destroyed through the pool. Afterwards the renderer
		// shows the new top. An empty stack leaves the renderer's current material in place.
		BodyMaterialInfo info = RemoveMaterial(name, changeMatEffectEventID);
		if (info != null && BGObjectPoolManager.Instance != null)
		{
			BGObjectPoolManager.Instance.Destroy(info.mat);
		}
        
		BodyMaterialInfo topInfo = GetTopMaterialInfo();
		if (topInfo == null)
		{
			return;
		}
		
		ApplyMaterial(topInfo.mat, topInfo.textureMask);
	}

	/// <summary>
	/// Thin wrappers that look up animation data on this unit's game object.
	/// </summary>
	public float AnimationGetLength(string animName)
	{
		return LuaUtil.AnimationGetLength(gameObject, animName);
	}

	public bool AnimationIsLoop(string animName)
	{
		return LuaObjectUtil.AnimationIsLoop(gameObject.GetInstanceID(), animName);
	}
	public bool AnimationHasAnim( string animName)
	{
		return LuaUtil.AnimationHasAnim(gameObject, animName);
	}

	/// <summary>
	/// Searches the renderer's material array by exact material name and returns the first match,
	/// or null.
	/// </summary>
	public Material GetNameMaterialInRenderer(string matName)
	{
		if (MeshRenderer == null)
		{
			return null;
		}

		Material[] materials = MeshRenderer.materials;
		for (int i = 0; i < materials.Length; ++i)
		{
			if (materials[i].name == matName)
			{
				return materials[i];
			}
		}
		return null;
	}

    /// <summary>
    /// Created on first EnablePlanarShadow and reused afterwards. OnDestroy releases it.
    /// </summary>
    Material planarShadowMaterial = null;
    string planarShadowMatPath = "Material/PlanarShadow.mat";
    public Material PlanarShadowMaterial
    {
        get
        {
            return planarShadowMaterial;
        }
        private set
        {
            planarShadowMaterial = value;
        }
    }

	/// <summary>
	/// The returned value is this class's cached shadow material, not necessarily the renderer's
	/// slot that AddOrGetPlannarMaterial returns.
	/// </summary>
	public Material EnablePlanarShadow()
	{
        if (planarShadowMaterial == null)
        {
            planarShadowMaterial = BGObjectPoolManager.Instance.InstantiateObject(this.planarShadowMatPath) as Material;
        }
        AddOrGetPlannarMaterial(planarShadowMaterial);
        return planarShadowMaterial;
	}

	public void DisablePlanarShadow()
	{
		RemoveMaterial(planarShadowMaterial);
	}
		
	/// <summary>
	/// An existing slot is recognised by shader name, and the last match wins. A new slot is
	/// appended at the end after its keywords are aligned with the GPU-skinning state and battle
	/// mode. Example: a renderer with [body] becomes [body, shadow] and index 1 is returned. The
	/// renderer's array is reassigned only when a slot was added.
	/// </summary>
	public Material AddOrGetPlannarMaterial(Material mat)
	{
        if (MeshRenderer == null)
        {
            return null;
        }

        if (mat == null)
        {
            return null;
        }

        Material[] materials = MeshRenderer.materials;
		
		bool apply = false;
		bool alreadyAdded = false;
		int targetIdx = 0;

		for (int i = 0; i < materials.Length; ++i)
		{
			if (materials[i].shader.name == mat.shader.name)
			{
				targetIdx = i;
				alreadyAdded = true;
			}
		}

		if (alreadyAdded == false)
		{     		
            if (isGPUSkinning == true)
            {
                mat.EnableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
            }
            else
            {
                mat.DisableKeyword("GPU_SKINNING_MATRIX_TEXTURE_ON");
            }

            if (BattleLogicUtil.CurIsGGGBattle())
            {
                mat.EnableKeyword("WELLANO_FADE_SHADOW");
            }
            else
            {
                mat.DisableKeyword("WELLANO_FADE_SHADOW");
            }

			int newCount = materials.Length + 1;		
			Material[] newMaterials = new Material[newCount];
			for (int i = 0; i < materials.Length; ++i)
			{
				newMaterials[i] = materials[i];
			}
			newMaterials[newCount - 1] = mat;
			materials = newMaterials;

			targetIdx = newCount - 1;

            apply = true;
		}
		
		if (apply)
		{
			MeshRenderer.materials = materials;
		}
		
		return materials[targetIdx];
	}

    /// <summary>
    /// Builds an array one shorter from sharedMaterials, leaving out slots whose shader name
    /// matches. Each kept slot keeps its index, so this matches the layout AddOrGetPlannarMaterial
    /// creates, with the shadow in the last slot. Example: [body, shadow] becomes [body]. With
    /// [body] and no match, newCount is 0, body at index 0 hits the guard, and the array is left
    /// unchanged.
    /// </summary>
    void RemoveMaterial(Material mat)
	{
		if (compCache == null)
		{
			return;
		}

		if (mat == null)
		{
			return;
		}

        if (MeshRenderer == null)
        {
            return;
        }

        Material[] materials = MeshRenderer.sharedMaterials;
		int newCount = materials.Length - 1;

		Material[] newMaterials = new Material[newCount];

		for (int i = 0; i < materials.Length; ++i)
		{
			if (materials[i].shader.name != mat.shader.name)
			{
				if (i >= newCount)
				{
					return;     //不可能，我们就临时加了一个
				}
				newMaterials[i] = materials[i];	
			}
		}

		MeshRenderer.sharedMaterials = newMaterials;
	}

    [NoToLuaAttribute]
    public Vector3 GetShootPoint()
    {
        // Example: a unit at (3, 0, 7) with flyHeight 2 starts from (3, 2, 7) before the random
        // offset is added.
        Vector3 pos = GetVisiualPosition();
        pos += GetShootPointOffset(Vector3.zero);
        return pos;
    }

    [NoToLuaAttribute]
    public Vector3 GetShootPoint(Vector3 shootFromPosition)
    {
        Vector3 pos = GetVisiualPosition();
        pos += GetShootPointOffset(shootFromPosition);
        return pos;
    }

    [NoToLuaAttribute]
    public Vector3 GetShootPointOffset(Vector3 shootFromPosition)
    {
        // Vector3.zero means no shooter is given. With a shooter, the offset leans toward the
        // shooter: x and z are scaled by separate random factors in [0, 1], y is replaced by
        // visualHeight times [0, 0.6], and the result is normalised to visualRadius. The point
        // therefore lies on the facing side of the visual sphere.
        if (shootFromPosition != Vector3.zero)
        {
            Vector3 pos = GetVisiualPosition();
            Vector3 offset = shootFromPosition - pos;
            offset.x *= UnityEngine.Random.Range(0.0f, 1.0f);
            offset.y = (float)visualHeight * UnityEngine.Random.Range(0.0f, 0.6f);
            offset.z *= UnityEngine.Random.Range(0.0f, 1.0f);

            offset.Normalize();
            return offset * (float)visualRadius;
        }
        else
        {
            // Without a shooter, a random direction from the cube is normalised to visualRadius.
            // Its y is then overwritten by shootPointHeight times [0.2, 0.7], so the final vector
            // is no longer of length visualRadius.
            Vector3 offset = new Vector3(UnityEngine.Random.Range(-1.0f, 1.0f), UnityEngine.Random.Range(-1.0f, 1.0f), UnityEngine.Random.Range(-1.0f, 1.0f));
            offset.Normalize();
            offset *= (float)visualRadius;
            offset.y = (float)shootPointHeight * UnityEngine.Random.Range(0.2f, 0.7f);
            return offset;
        }
    }

    [NoToLuaAttribute]
	public Vector3 GetVisiualPosition()
	{
		// Keeps the transform's x and z but replaces y with flyHeight, so the visual point ignores
		// the transform's own height.
		Vector3 pos = transform.position;
		pos.y = (float)flyHeight;

		return pos;
    }

    [NoToLuaAttribute]
    public void RefreshEffectLevel(int attackEffectLevel, int hitEffectLevel, int buffEffectLevel, int unitEffectLevel, int bulletEffectLevel, int meshLevel, int fakeShadowLevel)
    {
        this.attackEffectLevel = attackEffectLevel;
        this.hitEffectLevel = hitEffectLevel;
        this.buffEffectLevel = buffEffectLevel;
        this.unitEffectLevel = unitEffectLevel;
        this.bulletEffectLevel = bulletEffectLevel;
        this.meshLevel = meshLevel;
        this.fakeShadowLevel = fakeShadowLevel;
    }

    /// <summary>
    /// Sets the first stacked texture for the property, normally the one cached by Init. Does
    /// nothing when none exists.
    /// </summary>
    void RevertToOriginTexture(int property)
    {
        Texture texture = GetOriginTextureWithProperty(property);
        if (texture == null)
        {
            return;
        }
        compCache.CMaterialCtrl.SetTexture(property, texture);
    }

	/// <summary>
	/// When no color entry exists, the defaults from GetOriginColorWithProperty apply: black for
	/// _SpecColor and white otherwise.
	/// </summary>
	void RevertToOriginColor(int property)
	{
		Color color = GetOriginColorWithProperty(property);
		compCache.CMaterialCtrl.SetColor(property, color);
	}

    public override void OnDisable()
    {
        // With more than one material, the renderer returns to entry 0 and every other entry's
        // material is destroyed and removed, whatever its keep flag. Entry 0 itself stays. With
        // one entry or none, nothing changes here.
        if (bodyMaterials != null && bodyMaterials.Count > 1)
        {
            BodyMaterialInfo firstInfo = bodyMaterials[0];
            if( this.MeshRenderer != null)
            {
                this.MeshRenderer.material = firstInfo.mat;
            }

            for (int i = bodyMaterials.Count - 1; i >= 1; --i)
            {
                BodyMaterialInfo info = bodyMaterials[i];
                if (info != null && BGObjectPoolManager.Instance != null)
                {
                    BGObjectPoolManager.Instance.Destroy(info.mat);
                }
                bodyMaterials.RemoveAt(i);
            }
        }

		if (bodyMaterialKeywords.Count > 0)
		{
			// After the trim above, the top material is the original one, so recorded keywords are
			// switched off on that material only.
			Material topMat = GetTopMaterial();
            if (topMat != null && compCache != null)
			{
				for (int i = 0; i < bodyMaterialKeywords.Count; ++i)
				{
					BodyMaterialKeywordInfo info = bodyMaterialKeywords[i];
					compCache.CMaterialCtrl.DisableKeyword(topMat, info.keyword);
				}
			}

			bodyMaterialKeywords.Clear();
		}

		// Texture and color entries without keep, that is everything but Init's cached entries,
		// are dropped. Any pooled asset loaded by path is unloaded.
		for (int i = bodyTextures.Count - 1; i >= 0; --i)
		{
			BodyTextureInfo info = bodyTextures[i];
			if (info.keep == false)
			{
				bodyTextures.RemoveAt(i);
				if (string.IsNullOrEmpty(info.path) == false && BGObjectPoolManager.Instance != null)
				{
					BGObjectPoolManager.Instance.UnloadAsset(info.path, false);
				}
			}
		}

		for (int i = bodyColors.Count - 1; i >= 0; --i)
		{
			if (bodyColors[i].keep == false)
			{
				bodyColors.RemoveAt(i);
			}
		}
    }

    public override void OnDestroy()
    {
        // Clearing compCache makes the guarded methods return early from now on.
        compCache = null;
        BGObjectPoolManager.Instance.Destroy(planarShadowMaterial);
    }

    [NoToLuaAttribute]
    public void SetMaterialFloat(int property, float value)
	{
		// Material float, keyword, transparency and alpha setters below forward to the material
		// controller and do nothing once compCache is null.
		if (this.compCache == null)
		{
			return ;
		}

		this.compCache.CMaterialCtrl.SetMaterialFloat(property, value);
	}

    [NoToLuaAttribute]
	public void EnableMaterialKeyword(string keyword)
	{
        if (this.compCache == null)
        {
            return;
        }

		// Applied to every stacked material, not just the visible one, so the keyword stays in
		// force when a revert exposes a lower material. Each call appends one record with a null
		// material, even for a keyword already recorded.
		for (int i = bodyMaterials.Count - 1; i >= 0; --i)
		{
			BodyMaterialInfo bodyMatInfo = bodyMaterials[i];
			this.compCache.CMaterialCtrl.EnableKeyword(bodyMatInfo.mat, keyword);
		}

		bodyMaterialKeywords.Add(new BodyMaterialKeywordInfo(keyword, null));
	}

    [NoToLuaAttribute]
	public void DisableMaterialKeyword(string keyword)
	{
        if (this.compCache == null || compCache.CMaterialCtrl == null)
        {
            return;
        }

		for (int i = bodyMaterials.Count - 1; i >= 0; --i)
		{
			BodyMaterialInfo bodyMatInfo = bodyMaterials[i];
            this.compCache.CMaterialCtrl.DisableKeyword(bodyMatInfo.mat, keyword);
		}

		// Removes every record of the keyword, so repeated enables are undone by a single disable.
		for (int i = bodyMaterialKeywords.Count - 1; i >= 0; --i)
		{
			BodyMaterialKeywordInfo info = bodyMaterialKeywords[i];
			if (info.keyword == keyword)
			{
				bodyMaterialKeywords.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// One entry of the color stack, following the same name-plus-property and keep rules as
	/// BodyTextureInfo.
	/// </summary>
	public class BodyColorInfo
	{
        public BodyColorInfo(string _name, int _property, Color _color, bool _keep)
		{
			name = _name;
			property = _property;
			color = _color;
			keep = _keep;
		}

		public bool keep;
		public string name;
		public int property;
		public Color color;
	}

	List<BodyColorInfo> bodyColors = new List<BodyColorInfo>();

	/// <summary>
	/// Same re-ranking as AddTexture: a matching name and property pair moves to the end with the
	/// new color and keep flag. A new pair is appended.
	/// </summary>
	void AddColor(string name, int property, Color color, bool keep = false)
	{
		for (int i = 0; i < bodyColors.Count; ++i)
		{
			BodyColorInfo info = bodyColors[i];
			if (info.name == name && info.property == property)
			{
				info.color = color;
				info.keep = keep;
				bodyColors.RemoveAt(i);
				bodyColors.Add(info);
				return;
			}
		}

		BodyColorInfo inf = new BodyColorInfo(name, property, color, keep);
		bodyColors.Add(inf);
	}

	BodyColorInfo RemoveColor(string name, int property)
	{
		BodyColorInfo info = null;
		for (int i = 0; i < bodyColors.Count; ++i)
		{
			BodyColorInfo current = bodyColors[i];
			if (current.name == name && current.property == property)
			{
				info = current;
				bodyColors.RemoveAt(i);
				break;
			}
		}

		return info;
	}

    [NoToLuaAttribute]
	public Color GetTopColorWithProperty(int property)
	{
		// Newest entry for the property wins. With no entry, _SpecColor falls back to black and
		// every other property to white.
		for (int i = bodyColors.Count - 1; i >= 0; --i)
		{
			BodyColorInfo info = bodyColors[i];
			if (info.property == property)
			{
				return info.color;
			}
		}

		if (property == ShaderConst._SpecColor)
		{
			return Color.black;
		}

		return Color.white;
	}

    [NoToLuaAttribute]
	public Color GetOriginColorWithProperty(int property)
	{
		// Returns the earliest entry for the property, normally the color Init cached, with the
		// same black or white fallback.
		for (int i = 0; i < bodyColors.Count; ++i)
		{
			BodyColorInfo info = bodyColors[i];
			if (info.property == property)
			{
				return info.color;
			}
		}

		if (property == ShaderConst._SpecColor)
		{
			return Color.black;
		}

		return Color.white;
	}

    [NoToLuaAttribute]
	public void ChangeColor(string name, int property, Color color)
	{
		if (compCache == null)
		{
			return ;
		}

		// Pushed with keep false, so OnDisable discards it and keeps Init's colors.
		AddColor(name, property, color);
		
		compCache.CMaterialCtrl.SetColor(property, color);
	}

    [NoToLuaAttribute]
	public void RevertChangedColor(string name, int property)
	{
		if (compCache == null)
		{
			return ;
		}

		// An unknown name and property pair changes nothing. Otherwise the next color on the stack
		// is applied, or the black or white default when none remains.
		BodyColorInfo info = RemoveColor(name, property);
		if (info == null)
		{
			return ;
		}

		Color color = GetTopColorWithProperty(property);

		compCache.CMaterialCtrl.SetColor(property, color);
	}

    [NoToLuaAttribute]
	public void EnableTransparent()
	{
		if (compCache == null)
		{
			return ;
		}

		compCache.CMaterialCtrl.EnableTransparent();
	}

    [NoToLuaAttribute]
	public void DisableTransparent()
	{
		if (compCache == null || compCache.CMaterialCtrl == null)
		{
			return;
		}

		compCache.CMaterialCtrl.DisableTransparent();
	}
		
    [NoToLuaAttribute]
	public void SetMaterialAlpha(float alpha)
	{
	    if (compCache == null)
	    {
	        return;
	    }

		compCache.CMaterialCtrl.ChangeMainAlpha(alpha);
	}

    //C# function manual add
    public bool BUHasSimpleState(int state)
    {
        // These queries use netID, which is 0 until OnUnitFixedProperty has run.
        return BattleLogicUtil.UnitHasSimpleState(netID, state);
    }

    public bool BUIsActive()
    {
        return BattleLogicUtil.UnitISActive(netID);
    }

    public bool BUHasState(int state)
    {
        return BattleLogicUtil.UnitHasState(netID, state);
    }

    //  获取单位的移动类型
    //  1	不能移动
    //  2	碰撞移动与路径移动
    //  3	跳跃移动与路径移动
    //  4	只能碰撞移动

    public int BUGetMoveMode()
    {
        return BattleLogicUtil.GetUnitMoveMode(netID);
    }

    public double BUGetAttr(int attrID)
    {
        return BattleLogicUtil.GetUnitAttr(netID, attrID);
    }

    public bool BUIsBuilding()
    {
        return BattleLogicUtil.UnitIsBuilding(netID);
    }

    public int BUGetTeamIdx()
    {
        // The attribute arrives as a double and the cast truncates it to int.
        return (int)BattleLogicUtil.GetUnitAttr(netID, (int)EPropertyID.EPRO_TEAM_IDX);
    }

    public bool BUGetBool(int propertyID)
    {
        return BattleLogicUtil.GetUnitBool(netID, propertyID);
    }

    public CSPoint2D BUGetCurPos()
    {
        // Already flipped for team 2 with mirroring on, by BattleLogicUtil (so is the direction).
        CSPoint2D result = BattleLogicUtil.GetUnitCurPos(netID);
        return result;
    }

    public CSPoint2D BUGetCurDir()
    {
        // Direction read from BattleLogicUtil for this unit's netID.
        CSPoint2D result = BattleLogicUtil.GetUnitCurDir(netID);
        return result;
    }
}//!BGCUDataController
