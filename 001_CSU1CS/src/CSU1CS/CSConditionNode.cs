/*
 * Leaf node that evaluates one condition function from AITemplates.conds, chosen by the
 * descriptor's one-based node_id. It maps true to success and false to failure. Unlike the action
 * node, it never touches the agent's active action id.
 */
using WELLANO;

namespace CSU1CS
{
    public class CSConditionNode : CSBehaviorNode
    {
        protected AITemplatesFunc mFunc;
        protected CSCAIBehaviorTreeDesc nodeDesc;

        public CSConditionNode(CSCAIBehaviorTreeDesc nodeDesc, int nodeID) : base(nodeID)
        {
            this.nodeDesc = nodeDesc;
            mFunc = AITemplates.conds[nodeDesc.node_id - 1];
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            bool r = mFunc(agent.parent, nodeDesc);
            if (!r)
            {
                mState = CSEBTStatus.BT_FAILURE;
            }
            else
            {
                mState = CSEBTStatus.BT_SUCCESS;
            }
            return mState;
        }
    }
}
