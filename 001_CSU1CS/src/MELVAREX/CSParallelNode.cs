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
            // Every child runs. Child results are ignored and mState is returned as it already
            // was.
            foreach (var child in mChildren)
            {
                var childResult = child.UpdateImpl(agent);
                if (mState == CSEBTStatus.BT_SUCCESS)
                {
                    mState = CSEBTStatus.BT_SUCCESS;
                }
            }

            return mState;
        }
    }
}
