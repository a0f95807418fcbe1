/*
 * Holds per-player battle data: attribute, misc and rune tables, armor-type damage modifiers,
 * queued client points and per-hero skill counts. refreshPlayerAttr must run before any attribute,
 * misc or rune lookup, since those tables are null until it does. The two Calc methods combine the
 * modifier lists, filled through the Add methods, with player attributes and each unit's
 * rune_effectable factor from the game database.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CSU1CS {
public class CSPlayerAttrLuaData{
	public	List<ArmorEffModOne>	mDmgArmorEffMods = new List<ArmorEffModOne>();
	public	List<ArmorEffModOne>	mBeDmgArmorEffMods = new List<ArmorEffModOne>();
	public	List<CSPoint2D>			clientPts = new List<CSPoint2D>();
	private	Dictionary<int, int>	heroSkillCount = new Dictionary<int, int>();
	
	private	LuaSafePinTB			mArrPlayerAttrs;
	private	LuaSafePinTB			mArrPlayerMiscVals;
	private	LuaSafePinTB			mArrPlayerRuneDatas;
	
	/// <summary>
	/// Valid indices are 1 to 98; anything else yields 0 without touching the table.
	/// </summary>
	public double GetPlayerAttr (int idx)
	{
		if (idx <= 0 || idx >= 99) {
			return 0;
		}
		
		return mArrPlayerAttrs.GetDouble(idx);
	}
	
	public void AddClientPoint(double x, double y) {
		clientPts.Add (new CSPoint2D(x, y));
	}
	
	/// <summary>
	/// Removes the oldest point, so points leave in the order AddClientPoint queued them; an empty
	/// queue gives (0, 0).
	/// </summary>
	internal CSPoint2D PopClientPoint() {
		if(clientPts.Count == 0) {
			return new CSPoint2D(0, 0);
		}

		CSPoint2D ret = clientPts[0];
		clientPts.RemoveAt(0);

		return ret;
	}
	
	
	public void SetHeroSkillCount(int resID, int count) {
		if(!heroSkillCount.ContainsKey(resID)){
			heroSkillCount.Add(resID, count);
		} else {
			heroSkillCount[resID] = count;
		}
	}
	
	public void refreshPlayerAttr() {
		mArrPlayerAttrs = new LuaSafePinTB(99, 1);
		mArrPlayerMiscVals = new LuaSafePinTB(4, 2);
		mArrPlayerRuneDatas = new LuaSafePinTB(1, 3);
		mArrPlayerRuneDatas.Resize(mArrPlayerRuneDatas.GetInt(1) * 2 + 1); 
		// 因为在lua那边 玩家身上的符文数据格式是 [符文个数] id1 pos1 id2 pos2.... idn posn 所以，数组的长度需要这样来设
	}
	
	public bool HasRune(int id) {
		int count = mArrPlayerRuneDatas.GetInt(1);
		// 数据格式为[符文个数记录在索引为1的元素中] id1 pos1 id2 pos2 ...idn posn 下表从2开始，每次移动2步
		for(int i = 1; i <= count; ++i) {
			// For a count of 2, this checks ids at indices 2 and 4, skipping positions at 3 and 5.
			if(mArrPlayerRuneDatas.GetInt( i * 2) == id) {
				return true;
			}
		}
		
		return false;
	}
	
	public double GetMiscVal(int valID) {
		if(valID < 1 || valID >= 4) {
			return 0.0f;
		}
		
		return mArrPlayerMiscVals.GetDouble(valID);
	}
	
	public void AddDmgArmorEffMods(int t, int v) {
		mDmgArmorEffMods.Add( new ArmorEffModOne(t, v) );
	}
	
	public void AddBeDmgArmorEffMods(int t, int v) {
		mBeDmgArmorEffMods.Add( new ArmorEffModOne(t, v) );
	}
	
	public	double CalcDmgEffMods(int targetResID, int casterResID)
	{
		CSCUnitSDesc		targetSDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetResID);
		CSCUnitSDesc		casterSDesc = CSCGameDB.GetInstance().GetUnitSDesc(casterResID);
		CSCUnitAttrDesc		casterADesc = CSCGameDB.GetInstance().GetUnitAttrDesc(casterResID);
		CSCUnitAttrDesc		targetADesc = CSCGameDB.GetInstance().GetUnitAttrDesc(targetResID);
		
		if(targetADesc == null || casterSDesc == null || casterADesc == null) {
			return 0.0;
		}
		
		int				tmpDmg = 0;
		int				targetArmorType = targetSDesc.armor_type;
		int				casterTargetType = casterSDesc.target_type;
		// Each mod whose t shares any bit with the target's armor_type adds its v; e.g. armor_type
		// 3 takes a mod with t 1 but not one with t 4.
		for(int i=0; i<mDmgArmorEffMods.Count; ++i) {
			if((targetArmorType & mDmgArmorEffMods[i].t) > 0) {
				tmpDmg += mDmgArmorEffMods[i].v;
			}
		}
		
		if((casterTargetType & 1) > 0) {
			// Attribute values are truncated to int before adding, so 2.7 adds 2.
			tmpDmg += (int)GetPlayerAttr(14);
		}
		
		if((casterTargetType & 2) > 0) {
			tmpDmg += (int)GetPlayerAttr(13);
		}
		
		// The sum is scaled by both units' rune_effectable, so a zero on either side cancels the
		// bonus.
		return tmpDmg * casterADesc.rune_effectable * targetADesc.rune_effectable;
	}
	
	public	double CalcBeDmgEffMods(int casterResID, int casterRangeType, int targetResID) {
		double			result = 0.0;
		CSCUnitSDesc	casterSDesc = CSCGameDB.GetInstance().GetUnitSDesc(casterResID);
		CSCUnitSDesc	targetSDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetResID);
		CSCUnitAttrDesc	casterADesc = CSCGameDB.GetInstance().GetUnitAttrDesc(casterResID);
		CSCUnitAttrDesc	targetADesc = CSCGameDB.GetInstance().GetUnitAttrDesc(targetResID);
		
		if(targetSDesc == null || casterSDesc == null) {
			return 0.0;
		}
		
		int				targetArmorType = targetSDesc.armor_type;
		int				casterTargetType = casterSDesc.target_type;
		for(int i=0; i<mBeDmgArmorEffMods.Count; ++i){
			if((targetArmorType & mBeDmgArmorEffMods[i].t) > 0) {
				result += mBeDmgArmorEffMods[i].v;
			}
		}
		
		if((casterTargetType & 1) > 0) {
			result += GetPlayerAttr(16);
		}
		
		if((casterTargetType & 2) > 0) {
			result += GetPlayerAttr(15);
		}
		
		// Range type 2 adds attribute 25 and 1 adds attribute 26; unlike CalcDmgEffMods, values
		// are summed as doubles without truncation.
		if(casterRangeType == 2) {
			result += GetPlayerAttr(25);
		}
		else if(casterRangeType == 1) {
			result += GetPlayerAttr(26);
		}
		
		return result * casterADesc.rune_effectable * targetADesc.rune_effectable;
	}
	
	public int GetHeroSkillCount(int resID) {
		if(!heroSkillCount.ContainsKey(resID)) {
			// -1 marks a resID never set, distinct from a stored count of 0.
			return -1;
		}
		
		return heroSkillCount[resID];
	}
}

public class ArmorEffModOne { // 护甲类型加成 t为护甲类型 v增量
	/// <summary>
	/// t is tested with bitwise AND against armor_type, so one entry can match several armor types.
	/// </summary>
	public int t,v;
	public ArmorEffModOne(int _t,int _v){
		t=_t;v=_v;
	}
}

}
