//子弹发射配置表结构
public class BulletConf
{
	public UnityEngine.Vector3 startPos;	//发射起点
	public UnityEngine.Vector3 targetPos;		//子弹命中目标，可能是人身体或脚下，需保证所有子弹的设计的偏移量一致
	public string hitEfx;	//击中特效
	public string bulletEfx;	//子弹特效
	public int atkerInstID;
	public int targetInstID;
	/// <summary>
	/// BulletInst.InitBullet overwrites this with a speed recomputed from the rounded flight time,
	/// and SeverRealBullet replaces it with the speed reported by BattleLogicUtil.
	/// </summary>
	public float flySpd;		//速度
	public int bulletEffectLevel;	//渲染等级
	public int hitEffectLevel;		//渲染等级
	public bool hitEfxFollowAnchor;		//hiteffect是否在SeverRealBullet存储target的挂载点
	/// <summary>
	/// Starts at zero from the full constructor; BulletInst.OnCreate adds terrain height to
	/// targetPos only when this is zero or less, and SeverRealBullet passes it to the server bullet
	/// queries.
	/// </summary>
	public int uniqID;		//子弹id
	public int skillInstID; //发射技能ID
	public int skillID; //发射技能ID

	public int mBulletType;
	public int mSkillStageMethod;
	//深拷贝构造
	public BulletConf(BulletConf conf)
	{
		// Copies each of the fifteen fields one by one, so a field added to the class must also be
		// added here or copies will hold its default value.
		this.startPos = conf.startPos;
		this.targetPos = conf.targetPos;
		this.hitEfx = conf.hitEfx;
		this.bulletEfx = conf.bulletEfx;
		this.atkerInstID = conf.atkerInstID;
		this.targetInstID = conf.targetInstID;
		this.flySpd = conf.flySpd;
		this.bulletEffectLevel = conf.bulletEffectLevel;
		this.hitEffectLevel = conf.hitEffectLevel;
		this.hitEfxFollowAnchor = conf.hitEfxFollowAnchor;
		this.uniqID = conf.uniqID;
		this.skillInstID = conf.skillInstID;
		this.skillID = conf.skillID;
		this.mBulletType = conf.mBulletType;
		this.mSkillStageMethod = conf.mSkillStageMethod;
	}


	/// <summary>
	/// Builds a config whose uniqID is zero, which later tells BulletInst.OnCreate to add terrain
	/// height to targetPos; hitEfxFollowAnchor is true when the argument is left out.
	/// </summary>
	public BulletConf(
		UnityEngine.Vector3 startPos,
		UnityEngine.Vector3 targetPos,
		string hitEfx,
		string bulletEfx,
		int atkerInstID,
		int targetInstID,
		float flySpd,
		int bulletEffectLevel,
		int hitEffectLevel,
		int skillStageID,
		int skillInstID,
		int bulletType,
		int mSkillStageMethod,
		bool hitEfxFollowAnchor = true
	)
	{
		this.startPos = startPos;
		this.targetPos = targetPos;
		this.hitEfx = hitEfx;
		this.bulletEfx = bulletEfx;
		this.atkerInstID = atkerInstID;
		this.targetInstID = targetInstID;
		this.flySpd = flySpd;
		this.bulletEffectLevel = bulletEffectLevel;
		this.hitEffectLevel = hitEffectLevel;
		this.hitEfxFollowAnchor = hitEfxFollowAnchor;
		this.uniqID = 0;
		this.skillInstID = skillInstID;
		this.mBulletType = bulletType;
		this.mSkillStageMethod = mSkillStageMethod;
	}
}
