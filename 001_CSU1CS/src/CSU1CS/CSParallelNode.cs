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
            foreach (var children in mChildren)
            {
                // Every child runs. The child results are never stored, so the node returns
                // whatever mState held before.
                CSEBTStatus r = children.UpdateImpl(agent);
                if (mState == CSEBTStatus.BT_SUCCESS)
                {
                    mState = CSEBTStatus.BT_SUCCESS;
                }
            }
            return mState;
        }
    }
}
