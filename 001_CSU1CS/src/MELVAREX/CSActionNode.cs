/*
 * Behavior-tree leaf that runs one action function from AITemplates.acts. The descriptor's node_id
 * picks the function and counts from 1, so node_id 1 uses acts[0]. A true result gives success and
 * writes this node's ID to the agent's activeActionNodeID; false gives failure.
 */
namespace MELVAREX
{
    public class CSActionNode : CSBehaviorNode
    {
        protected int mID;
        protected CSCAIBehaviorTreeDesc nodeDesc;
        protected AITemplatesFunc mFunc;

        public CSActionNode(CSCAIBehaviorTreeDesc nodeDesc, int nodeID) : base(nodeID)
        {
            this.nodeDesc = nodeDesc;
            this.mID = nodeID;
            this.mFunc = AITemplates.acts[nodeDesc.node_id - 1];
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            mState = CSEBTStatus.BT_SUCCESS;
            var result = mFunc(agent.parent, nodeDesc);
            if (result == false)
            {
                mState = CSEBTStatus.BT_FAILURE;
            }
            else
            {
                agent.activeActionNodeID = mID;
            }

            return mState;
        }
    }
}
