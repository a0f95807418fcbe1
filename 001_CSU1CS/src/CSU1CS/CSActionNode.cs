/*
 * Leaf node that runs one action function from AITemplates.acts and reports success or failure
 * from its boolean result. On success it writes its node id to the agent as the active action.
 * Because the agent clears that id before each tick, it ends up holding the last action that
 * succeeded.
 */
using WELLANO;

namespace CSU1CS
{
    public class CSActionNode : CSBehaviorNode
    {
        protected AITemplatesFunc mFunc;
        protected int mID;
        protected CSCAIBehaviorTreeDesc nodeDesc;

        public CSActionNode(CSCAIBehaviorTreeDesc nodeDesc, int nodeID) : base(nodeID)
        {
            this.nodeDesc = nodeDesc;
            mID = nodeID;
            // node_id is one-based, so a node_id of 1 picks acts[0].
            mFunc = AITemplates.acts[nodeDesc.node_id - 1];
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            mState = CSEBTStatus.BT_SUCCESS;
            bool r = mFunc(agent.parent, nodeDesc);
            if (r == false)
            {
                mState = CSEBTStatus.BT_FAILURE;
            }
            else
            {
                // mID holds the node id given to the constructor.
                agent.activeActionNodeID = mID;
            }
            return mState;
        }
    }
}
