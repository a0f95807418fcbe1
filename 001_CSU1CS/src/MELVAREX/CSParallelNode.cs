using UnityEngine;

namespace MELVAREX
{
    public class CSParallelNode : CSBehaviorNode
    {
        public CSParallelNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            // Every child runs. The node succeeds if any child succeeds; with no children it
            // fails.
            mState = CSEBTStatus.BT_FAILURE;
            foreach (var child in mChildren)
            {
                var childResult = child.UpdateImpl(agent);
                if (childResult == CSEBTStatus.BT_SUCCESS)
                {
                    mState = CSEBTStatus.BT_SUCCESS;
                }
            }

            return mState;
        }
    }
}
