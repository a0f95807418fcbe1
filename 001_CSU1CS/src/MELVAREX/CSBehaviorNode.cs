/*
 * Base of the behavior nodes: it stores an ID, a parent link and an ordered child list. Its
 * UpdateImpl, which the node types here call before their own logic, reports the node's ID to the
 * unit's event queue when the emulator misc value is above 0.
 */
using System.Collections.Generic;

// 实际不为树
namespace MELVAREX
{
    public abstract class CSBehaviorNode
    {
        public CSBehaviorNode(int id)
        {
            nodeID = id;
        }

        public void AddChild(CSBehaviorNode child)
        {
            child.mParent = this;
            mChildren.Add(child);
        }

        public virtual CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            if (agent.parent.mgr.battleLuaData.GetMiscVal(_DG_MiscValType.MVT_EMULATOR) > 0)
            {
                agent.parent.EventQueue.LuaCSEID_EXECUTE_AI_NODE(agent.parent.netID, nodeID);
            }
            return CSEBTStatus.BT_SUCCESS;
        }

        #region 数据

        protected CSBehaviorNode mParent;
        protected List<CSBehaviorNode> mChildren = new List<CSBehaviorNode>();
        protected CSEBTStatus mState;
        public int nodeID;

        #endregion
    }
}
