/*
 * Hands out increasing integer indices, starting at 1234, one per call.
 */
using UnityEngine;

namespace CSU1CS {
public class CSBattleIDAlloc
{
	public int					v = 1234;
	
	public CSBattleIDAlloc () {
	}
	
	public int AllocSkillInstIdx () {
		return v++;
	}
}

}
