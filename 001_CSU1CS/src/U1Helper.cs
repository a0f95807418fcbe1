/*
 * Builds the list of every stage of a skill by looking up stage records in the game database one
 * after another. Stage records use the ID skillID * 100 + stage number, with stages counted from
 * 1.
 */
using UnityEngine;
using CSU1CS;
using System.Collections.Generic;

public class U1Helper {
	public static CSRandom ShareRandom = new CSRandom(0);

	/// <summary>
	/// For skill 12 it asks for 1201, 1202, and so on. It stops at the first missing stage, so any
	/// stage after a gap is never returned. A skill with no stage 1 gives an empty list.
	/// </summary>
	public static List<CSCSkillStageDesc> GetAllSkillStages(int skillID)
	{
		List<CSCSkillStageDesc> _enabledSkillList = new List<CSCSkillStageDesc>();

		int _currentStage = 1;

		CSCSkillStageDesc _skillStageDesc1 = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + _currentStage);

		while (_skillStageDesc1 != null)
		{
			_enabledSkillList.Add(_skillStageDesc1);

			_currentStage++;

			_skillStageDesc1 = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + _currentStage);
		}

		return _enabledSkillList;
	}
}
