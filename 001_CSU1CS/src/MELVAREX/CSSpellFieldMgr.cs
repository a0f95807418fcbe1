/*
 * Hands out increasing IDs to spell fields, keeps them by ID and ticks them each update. A field
 * found inactive after its OnUpdate is torn down in place: its owner's summon controller and event
 * queue are told, then the field is cleared and dropped; Clear does this for all fields and
 * restarts numbering.
 */
using System.Collections.Generic;
namespace CSU1CS
{
	public class CSSpellFieldMgr
	{
		private int spellFieldID = 1;
		private UnorderedDict<int, CSSpellfield> spellFields = new UnorderedDict<int, CSSpellfield>();
		public CSSpellFieldMgr()
		{
		}
		public int AddSpellField(CSSpellfield sf)
		{
			// IDs start at 1 and only grow, so none repeats until Clear resets the counter.
			int num = spellFieldID;
			spellFieldID++;
			this.spellFields.Set(num, sf);
			sf.SetID(num);
			return num;
		}
		public CSSpellfield GetSpellField(int id)
		{
			CSSpellfield result = null;
			this.spellFields.Find(id, out result);
			return result;
		}
		public void RemoveSpellField(int id)
		{
			CSSpellfield obj = null;
			if (this.spellFields.Find(id, out obj))
			{
				obj.owner.EventQueue.LuaDestroySpellfield(obj.netID);
				obj.Clear();
				this.spellFields.Remove(id);
			}
		}
		public void Update(double deltaTime)
		{
			this.spellFields.BeginItr();
			CSSpellfield cSSpellfield = null;
			while (this.spellFields.NextItr(out cSSpellfield))
			{
				cSSpellfield.OnUpdate(deltaTime);
				// Checked after OnUpdate, so a field that ends during this tick is removed in the
				// same tick.
				if (!cSSpellfield.isActive)
				{
					cSSpellfield.owner.SummonCtrl.SpellFieldRemoved(cSSpellfield.id);
					cSSpellfield.owner.EventQueue.LuaDestroySpellfield(cSSpellfield.netID);
					cSSpellfield.Clear();
					this.spellFields.Remove();
				}
			}
		}
		public void Clear()
		{
			this.spellFieldID = 1;
			this.spellFields.BeginItr();
			CSSpellfield cSSpellfield = null;
			while (this.spellFields.NextItr(out cSSpellfield))
			{
				cSSpellfield.owner.SummonCtrl.SpellFieldRemoved(cSSpellfield.id);
				cSSpellfield.owner.EventQueue.LuaDestroySpellfield(cSSpellfield.netID);
				cSSpellfield.Clear();
				this.spellFields.Remove();
			}
		}
		public List<int> GetSpellFiledInCircle(CSPoint2D pos, double radius)
		{
			this.spellFields.BeginItr();
			CSSpellfield cSSpellfield = null;
			List<int> list = new List<int>();
			while (this.spellFields.NextItr(out cSSpellfield))
			{
				// Squared distances avoid a square root: radius 3 gives 9, and a field at squared
				// distance 9 still counts.
				if (cSSpellfield.isActive && cSSpellfield.GetCurPos().DistanceSqr(pos) <= radius * radius)
				{
					list.Add(cSSpellfield.id);
				}
			}
			return list;
		}
	}
}
