
/*
 * Keeps a unit's shield attribute 3, which absorbs damage in CalcDamage and, after the table
 * cooldown runs out, grows by attribute 17 times deltaTime in each Update. InitLuaData loads that
 * cooldown and must run before CalcDamage.
 */
namespace CSU1CS
{
	public class CSBUCShieldCtrl : CSBUCBase
	{
		private CSAttrContainer mAttrCon;

		private CSCUnitAttrDesc mUnitAttrDesc;
		private double sdRecoverCD;
		private CSBattleUnit mParent;

		public CSBUCShieldCtrl()
		{}

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			mAttrCon = owner.AttrContainer;
			mParent = owner as CSBattleUnit;
		}

		public void InitLuaData()
		{
			mUnitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(this.owner.resID);
			sdRecoverCD = mUnitAttrDesc.sd_recover_cd;
		}

		internal override void Update(double deltaTime)
		{
			base.Update (deltaTime);


			sdRecoverCD -= deltaTime;
			if (sdRecoverCD < 0)
			{
				double recov = mAttrCon.GetVal(17);
				double cur = mAttrCon.GetVal(3);
				mAttrCon.SetVal(3, cur + recov*deltaTime);
			}
		}

		/// <summary>
		/// Every call restarts the cooldown, even for zero damage. With shield 30, damage 50
		/// returns 20 and empties the shield; damage 10 returns 0, leaves 20 and reports shieldDmg
		/// 10.
		/// </summary>
		public double CalcDamage(double damage, out double shieldDmg)
		{
			sdRecoverCD = mUnitAttrDesc.sd_recover_cd;
			shieldDmg = 0;
			if(damage > 0)
			{
				double sd = mAttrCon.GetVal(3);
				damage -= sd;
				if(damage < 0)
				{
					shieldDmg = sd + damage;
					mAttrCon.SetVal(3, -damage);
					damage = 0;
				}
				else
				{
					shieldDmg = sd;
					mAttrCon.SetVal(3, 0);
				}
			}
			return damage;
		}

		internal override void OnMessage(int msg, object param)
		{
			if (msg == 14)
			{
			}
		}
	}
}
