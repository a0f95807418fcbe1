/*
 * Counts marks per skill ID on a unit. Callers add to the counts, and each time accumulated delta
 * exceeds 1.0, every positive count drops by one.
 */
using System.Collections.Generic;
namespace MELVAREX
{
	public class CSBUCBeSelectMarkCtrl : CSBUCBase
	{
		private const double AUTO_REMOVE_MARK_TICK = 1.0;
		private Dictionary<int, int> mMarks = new Dictionary<int, int>();
		private double mAutoRemoveMarkTimer;
		public CSBUCBeSelectMarkCtrl()
		{
		}
		public void Update(double deltaTime)
		{
			this.mAutoRemoveMarkTimer += deltaTime;
			if (this.mAutoRemoveMarkTimer > 1.0)
			{
				// The timer resets to zero, so overshoot is dropped. Counts fall by at most one
				// per reset, however large the delta was.
				this.mAutoRemoveMarkTimer = 0.0;
				// Iterates a copy of the keys, because writing values while enumerating the
				// dictionary itself can invalidate the enumerator.
				foreach (int current in new List<int>(this.mMarks.Keys))
				{
					if (this.mMarks[current] > 0)
					{
						this.mMarks[current] = this.mMarks[current] - 1;
					}
				}
			}
		}
		public void AddBeSelectMarkCountBySkillID(int skillID, int count)
		{
			int num = 0;
			this.mMarks.TryGetValue(skillID, out num);
			this.mMarks[skillID] = num + count;
		}
		public int GetBeSelectedMarkCountBySkillID(int skillID)
		{
			int result = 0;
			this.mMarks.TryGetValue(skillID, out result);
			return result;
		}
	}
}
