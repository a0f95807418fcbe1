/*
 * Serializable random-skill row: a duration and a list of skill ids with percent values.
 */
using System.Collections.Generic;
using System;

/* @file CSCSkillRandomDesc.cs
** @auto generated from skill_random.csv
*/
[Serializable]
public class CSCSkillRandomDesc
{
    public int id;
	public float duration;
	/// <summary>
	/// Has no initializer, so it is null until assigned.
	/// </summary>
	public List<CSCSkillRandomInfo> skills;
}
[Serializable]
public class CSCSkillRandomInfo
{
	public int id;
	public int percent;
}
