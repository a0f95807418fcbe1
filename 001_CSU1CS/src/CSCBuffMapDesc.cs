/*
 * Serializable mapping from a buff id to CSCBuffMapTargetBuff entries, each with a type, a target
 * buff id and two parameters.
 */
using System;

/* @file CSCBuffMapDesc.cs
*/
[Serializable]
public class CSCBuffMapDesc
{
    public int id;
    public CSCBuffMapTargetBuff[] target_buffs;

    /// <summary>
    /// Allocates targetbuffCount null slots; each entry must be created separately.
    /// </summary>
    public void InitArr(int targetbuffCount)
    {
        target_buffs = new CSCBuffMapTargetBuff[targetbuffCount];
    }

}
[Serializable]
public class CSCBuffMapTargetBuff
{
    public int type;
    public int target_buff;

    public int param1;
    public int param2;
}
