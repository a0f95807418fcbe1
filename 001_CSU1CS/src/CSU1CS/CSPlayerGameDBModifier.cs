/*
 * Resolves configuration rows by id for one player: a row stored in this player's dictionaries
 * wins, otherwise the shared row from the CSCGameDB singleton is returned. Each getter goes
 * through the generic Find helper.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 玩家配置修改器：一个玩家的配置行（符文、升级等改过的行），没有修改的行取公共配置
    /// </remarks>
    public class CSPlayerGameDBModifier
    {
        private Dictionary<int, CSCUnitSDesc> mUnitSDescs = new Dictionary<int, CSCUnitSDesc>();
        private Dictionary<int, CSCBuffSDesc> mBuffSDescs = new Dictionary<int, CSCBuffSDesc>();
        private Dictionary<int, CSCSkillSDesc> mSkillSDescs = new Dictionary<int, CSCSkillSDesc>();
        private Dictionary<int, CSCSkillStageDesc> mSkillStageDescs = new Dictionary<int, CSCSkillStageDesc>();
        private Dictionary<int, CSCSummonUnitSDesc> mSummonUnitSDescs = new Dictionary<int, CSCSummonUnitSDesc>();

        private static T Find<T>(Dictionary<int, T> dict, int id, T common) where T : class
        {
            T desc;
            // A null value stored for an id is returned as null, not replaced by the shared row,
            // since only the presence of the key is tested.
            return dict.TryGetValue(id, out desc) ? desc : common;
        }

        public CSCUnitSDesc GetUnitSDesc(int id)
        {
            // The shared lookup runs on every call, even when a player row exists, because the
            // argument is evaluated before Find.
            return Find(mUnitSDescs, id, CSCGameDB.GetInstance().GetUnitSDesc(id));
        }

        public CSCBuffSDesc GetBuffSDesc(int id)
        {
            return Find(mBuffSDescs, id, CSCGameDB.GetInstance().GetBuffSDesc(id));
        }

        public CSCSkillSDesc GetSkillSDesc(int id)
        {
            return Find(mSkillSDescs, id, CSCGameDB.GetInstance().GetSkillSDesc(id));
        }

        public CSCSkillStageDesc GetSkillStageDesc(int id)
        {
            return Find(mSkillStageDescs, id, CSCGameDB.GetInstance().GetSkillStageDesc(id));
        }

        public CSCSummonUnitSDesc GetSummonUnitSDesc(int id)
        {
            return Find(mSummonUnitSDescs, id, CSCGameDB.GetInstance().GetSummonUnitSDesc(id));
        }
    }
}
