/*
 * Abstract base of the behavior tree nodes: it keeps the child list, the parent link, the last
 * status and the node id. Every subclass calls its UpdateImpl before doing its own work. That call
 * only queues an execution event with the unit's net id and this node's id, then returns success.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public abstract class CSBehaviorNode
    {
        protected List<CSBehaviorNode> mChildren = new List<CSBehaviorNode>();
        protected CSBehaviorNode mParent;
        protected CSEBTStatus mState;
        public int nodeID;

        public CSBehaviorNode(int id)
        {
            nodeID = id;
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="child"></param>
        public void AddChild(CSBehaviorNode child)
        {
            child.mParent = this;
            mChildren.Add(child);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns>NodeState</returns>
        public virtual CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            // The event is queued only while misc value 9 of the battle's Lua data is above zero;
            // otherwise nothing is sent.
            if (agent.parent.mgr.battleLuaData.GetMiscVal(9) > 0.0)
            {
                agent.parent.EventQueue.LuaCSEID_EXECUTE_AI_NODE(agent.parent.netID, nodeID);
            }

            return CSEBTStatus.BT_SUCCESS;
        }
    }
}
