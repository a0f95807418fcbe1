/*
 * Runs children in order and stops at the first success. If none succeeds it returns the last
 * child's status, and with no children it returns failure.
 */
namespace CSU1CS
{
    public class CSSelectorNode : CSBehaviorNode
    {
        public CSSelectorNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            mState = CSEBTStatus.BT_FAILURE;
            foreach (var children in mChildren)
            {
                mState = children.UpdateImpl(agent);
                if (mState == CSEBTStatus.BT_SUCCESS)
                {
                    break;
                }
            }
            return mState;
        }
    }
}
