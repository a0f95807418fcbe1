namespace CSU1CS
{
    public class CSParallelNode : CSBehaviorNode
    {
        public CSParallelNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            mState = CSEBTStatus.BT_FAILURE;
            foreach (var child in mChildren)
            {
                // Every child runs. The node succeeds if any child succeeds; with no children it
                // fails.
                CSEBTStatus r = child.UpdateImpl(agent);
                if (r == CSEBTStatus.BT_SUCCESS)
                {
                    mState = CSEBTStatus.BT_SUCCESS;
                }
            }
            return mState;
        }
    }
}
