/*
 * Leaf that tests a condition function from AITemplates.conds and maps true to success and false
 * to failure. The descriptor's node_id picks the function and counts from 1, so node_id 1 uses
 * conds[0]. Unlike an action node, it never writes the agent's activeActionNodeID.
 */
namespace MELVAREX
{
    public class CSConditionNode : CSBehaviorNode
    {
        public CSConditionNode(CSCAIBehaviorTreeDesc nodeDesc, int nodeID) : base(nodeID)
        {
            this.nodeDesc = nodeDesc;
            this.mFunc = AITemplates.conds[nodeDesc.node_id - 1];
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            // condition 不需要 continue
            var result = mFunc(agent.parent, nodeDesc);
            if (result == false)
            {
                mState = CSEBTStatus.BT_FAILURE;
            }
            else
            {
                mState = CSEBTStatus.BT_SUCCESS;
            }
            return mState;
        }

        protected CSCAIBehaviorTreeDesc nodeDesc;
        protected AITemplatesFunc mFunc;
    }
}
