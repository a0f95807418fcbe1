/*
 * Serializable behaviour-tree row: node id and type, six integer parameters, and a children id
 * array that InitArr allocates.
 */
using System;

/* @file CSCAIBehaviorTreeDesc.cs
** @auto generated from aibehaviortree.csv
*/
[Serializable]
public class CSCAIBehaviorTreeDesc
{
    public int id;
	public int [] children;
	public int type;
	public int node_id;
	public int param1;
	public int param2;
	public int param3;
	public int param4;
	public int param5;
	public int param6;

	/// <summary>
	/// Replaces children with a zero-filled array of childrenLen entries.
	/// </summary>
	public void InitArr(int childrenLen)
	{
		children = new int[childrenLen];
	}

}
