/*
 * Simulates the owner's in-flight bullets each tick. AllocBullet reuses a retired slot whose grace
 * period has ended, or appends a new one, for the caller to fill. Update moves each live bullet,
 * sweeps a rectangle along its step for targets through the cell partition, and applies skill
 * stage hits. It retires bullets that leave the board, run out of targets or run out of flyTimer.
 * Retired bullets stay findable for two more updates through keepFrame, so the query methods,
 * keyed by skill instance index and uniqID, can still report removal and the hit target.
 */
using System.Collections.Generic;
namespace CSU1CS
{
	/// <summary>
	/// A class, so the list holds references and changes made during Update land on the stored
	/// bullet.
	/// </summary>
	public class CSBulletInst
	{
		public int uniqID;
		public CSPoint2D pos;
		public CSPoint2D flyDir;
		public bool isRemoved;
		public int teamFilter;
		public int unitFilter;
		public int filterAnd;
		public int hitTargetNetID;
		public double flySpeed;
		public double flyTimer;
		public double radius;
		public double flyHeight;
		public double flyHeightSpeed;
		public CSBUCSkillInst skillHitParam;
		public CSCSkillStageDesc skillStage;
		/// <summary>
		/// Updates left before a retired bullet may be reused; hit target reporting is cleared when
		/// it reaches 0.
		/// </summary>
		public int keepFrame;
		public int bulletMeshType;
		public float bulletlenght;
		public float bulletwidth;
	}
	public class CSBUCBulleteCtrl : CSBUCBase
	{
		private const int SVR_BULLET_KEEP_FRAME = 2;
		private List<CSBulletInst> bulletInsts = new List<CSBulletInst>();
		/// <summary>
		/// Scratch buffer of 256 IDs that GetUnitsInRect fills on each sweep.
		/// </summary>
		private int[] targetsTmp = new int[256];
		public CSBUCBulleteCtrl()
		{
		}
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
		}
		internal CSBulletInst AllocBullet()
		{
			// A reused bullet keeps every old field except hitTargetNetID and isRemoved, so the
			// caller has to set the rest.
			for (int i = this.bulletInsts.Count - 1; i >= 0; i--)
			{
				CSBulletInst cSBulletInst = this.bulletInsts[i];
				if (cSBulletInst.isRemoved && cSBulletInst.keepFrame <= 0)
				{
					cSBulletInst.hitTargetNetID = -1;
					cSBulletInst.isRemoved = false;
					return cSBulletInst;
				}
			}
			CSBulletInst cSBulletInst2 = new CSBulletInst();
			this.bulletInsts.Add(cSBulletInst2);
			return cSBulletInst2;
		}
		internal override void Update(double delta)
		{
			base.Update(delta);
			for (int i = this.bulletInsts.Count - 1; i >= 0; i--)
			{
				CSBulletInst cSBulletInst = this.bulletInsts[i];
				// Height advances even for retired bullets.
				cSBulletInst.flyHeight += cSBulletInst.flyHeightSpeed * delta;
				if (cSBulletInst.isRemoved)
				{
					if (cSBulletInst.keepFrame > 0)
					{
						cSBulletInst.keepFrame--;
						if (cSBulletInst.keepFrame <= 0)
						{
							cSBulletInst.hitTargetNetID = -1;
						}
					}
				}
				else
				{
					// Proposed next position is pos + dir × speed × delta. For example, (0,0) +
					// (1,0) × 10 × 0.1 gives (1,0).
					CSPoint2D cSPoint2D = cSBulletInst.pos + cSBulletInst.flyDir * cSBulletInst.flySpeed * delta;
					if (CSLuaUtil.GetChessBoardIdxByWoldPos(cSPoint2D) == -1)
					{
						// On leaving the board, follow-up stages id+1 to id+effect_num-1 hit the
						// owner itself at the current position. The loop stops at the first stage
						// ID with no description.
						if (cSBulletInst.skillStage.effect_num > 1)
						{
							for (int j = 1; j < cSBulletInst.skillStage.effect_num; j++)
							{
								CSCSkillStageDesc skillStageDesc = CSCGameDB.GetInstance().GetSkillStageDesc(cSBulletInst.skillStage.id + j);
								if (skillStageDesc == null)
								{
									break;
								}
								CSSkillProc.Hit(cSBulletInst.skillHitParam, this.owner as CSBattleUnit, this.owner as CSBattleUnit, skillStageDesc, cSBulletInst.pos);
							}
						}
						cSBulletInst.isRemoved = true;
						cSBulletInst.keepFrame = 2;
					}
					else
					{
						int findCount = 0;
						// Mesh type 1 sweeps its configured width and length. Other types sweep a
						// box 2r wide and step + 2r long, centred between the old and new
						// positions and aligned with flyDir. For r = 0.5 and a step of 1, that is
						// 1 by 2.
						if (cSBulletInst.bulletMeshType == 1)
						{
							findCount = this.owner.mgr.cellpartition.GetUnitsInRect((cSBulletInst.pos.x + cSPoint2D.x) / 2.0, (cSBulletInst.pos.y + cSPoint2D.y) / 2.0, cSBulletInst.bulletwidth, cSBulletInst.bulletlenght, cSBulletInst.flyDir.x, cSBulletInst.flyDir.y, ref this.targetsTmp, cSBulletInst.teamFilter, cSBulletInst.unitFilter, cSBulletInst.filterAnd);
						}
						else
						{
							findCount = this.owner.mgr.cellpartition.GetUnitsInRect((cSBulletInst.pos.x + cSPoint2D.x) / 2.0, (cSBulletInst.pos.y + cSPoint2D.y) / 2.0, cSBulletInst.radius * 2.0, cSBulletInst.flySpeed * delta + cSBulletInst.radius * 2.0, cSBulletInst.flyDir.x, cSBulletInst.flyDir.y, ref this.targetsTmp, cSBulletInst.teamFilter, cSBulletInst.unitFilter, cSBulletInst.filterAnd);
						}
						if (findCount > 0)
						{
							for (int k = 0; k < findCount; k++)
							{
								int targetNetID = this.targetsTmp[k];
								CSBattleUnit uNetIDOrNil = this.owner.mgr.GetUnitByID(targetNetID);
								if (uNetIDOrNil != null)
								{
									// Only units whose attribute 1 is above zero are hit.
									if (uNetIDOrNil.AttrContainer.GetVal(1) > 0.0)
									{
										// Units with filter bit 32 are hit only if the bullet's
										// height, widened by one step of vertical movement,
										// overlaps fly_height ± attribute 40.
										if ((uNetIDOrNil.unitFilter & 32) > 0)
										{
											CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(uNetIDOrNil.GetResID());
											double val = uNetIDOrNil.AttrContainer.GetVal(40);
											if (cSBulletInst.flyHeight + cSBulletInst.flyHeightSpeed * delta < unitCDesc.fly_height - val || cSBulletInst.flyHeight - cSBulletInst.flyHeightSpeed * delta > unitCDesc.fly_height + val)
											{
												continue;
											}
										}
										CSSkillProc.Hit(cSBulletInst.skillHitParam, this.owner as CSBattleUnit, uNetIDOrNil, cSBulletInst.skillStage, cSBulletInst.pos);
										if (cSBulletInst.skillStage.effect_num > 1)
										{
											for (int l = 1; l < cSBulletInst.skillStage.effect_num; l++)
											{
												CSCSkillStageDesc skillStageDesc2 = CSCGameDB.GetInstance().GetSkillStageDesc(cSBulletInst.skillStage.id + l);
												if (skillStageDesc2 == null)
												{
													break;
												}
												CSSkillProc.Hit(cSBulletInst.skillHitParam, this.owner as CSBattleUnit, uNetIDOrNil, skillStageDesc2, cSBulletInst.pos);
											}
										}
										// Every hit records the target and restarts the grace
										// count, even if the bullet flies on.
										cSBulletInst.hitTargetNetID = targetNetID;
										cSBulletInst.keepFrame = 2;
										// A target_count of 1 or less stops at the first valid
										// hit. Otherwise every valid unit in this sweep is hit.
										if (cSBulletInst.skillStage.target_count <= 1)
										{
											cSBulletInst.isRemoved = true;
											break;
										}
									}
								}
							}
						}
						// Runs even after a hit retired the bullet this tick. An expired timer
						// makes the follow-up stages hit the owner and leaves pos unmoved.
						if (cSBulletInst.flyTimer <= 0.0)
						{
							if (cSBulletInst.skillStage.effect_num > 1)
							{
								for (int m = 1; m < cSBulletInst.skillStage.effect_num; m++)
								{
									CSCSkillStageDesc skillStageDesc3 = CSCGameDB.GetInstance().GetSkillStageDesc(cSBulletInst.skillStage.id + m);
									if (skillStageDesc3 == null)
									{
										break;
									}
									CSSkillProc.Hit(cSBulletInst.skillHitParam, this.owner as CSBattleUnit, this.owner as CSBattleUnit, skillStageDesc3, cSBulletInst.pos);
								}
							}
							cSBulletInst.isRemoved = true;
							cSBulletInst.keepFrame = 2;
						}
						else
						{
							cSBulletInst.flyTimer -= delta;
							cSBulletInst.pos = cSPoint2D;
						}
						this.bulletInsts[i] = cSBulletInst;
					}
				}
			}
		}
		/// <summary>
		/// Later list positions are searched first. dir is only written on a match.
		/// </summary>
		internal bool GetBulletDirAndSpeed(int skillInstIdx, int uniqID, ref CSPoint2D dir, out double speed, out double flyHeightSpeed)
		{
			speed = 0.0;
			flyHeightSpeed = 0.0;
			for (int i = this.bulletInsts.Count - 1; i >= 0; i--)
			{
				CSBulletInst cSBulletInst = this.bulletInsts[i];
				if (cSBulletInst.uniqID == uniqID && cSBulletInst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					dir.x = cSBulletInst.flyDir.x;
					dir.y = cSBulletInst.flyDir.y;
					speed = cSBulletInst.flySpeed;
					flyHeightSpeed = cSBulletInst.flyHeightSpeed;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Returns true with targetID 0 when no bullet matches, so an unknown bullet reads as
		/// removed. targetID is -1 once the grace period has ended or when nothing was hit.
		/// </summary>
		internal bool BulletReomveNextUpdate(int skillInstIdx, int uniqID, out int targetID)
		{
			targetID = 0;
			for (int i = this.bulletInsts.Count - 1; i >= 0; i--)
			{
				CSBulletInst cSBulletInst = this.bulletInsts[i];
				if (cSBulletInst.uniqID == uniqID && cSBulletInst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					targetID = cSBulletInst.hitTargetNetID;
					return cSBulletInst.isRemoved;
				}
			}
			return true;
		}
		/// <summary>
		/// With no match, returns the default point with height 0 and bulletValid false.
		/// </summary>
		internal CSPoint2D GetBulletPos(int skillInstIdx, int uniqID, out bool bulletValid, out double height)
		{
			for (int i = this.bulletInsts.Count - 1; i >= 0; i--)
			{
				CSBulletInst cSBulletInst = this.bulletInsts[i];
				if (cSBulletInst.uniqID == uniqID && cSBulletInst.skillHitParam.SkillInstIdx == skillInstIdx)
				{
					height = cSBulletInst.flyHeight;
					bulletValid = true;
					return cSBulletInst.pos;
				}
			}
			height = 0.0;
			bulletValid = false;
			return default(CSPoint2D);
		}
	}
}
