/*
 * Runs children in order until one fails and returns that failure. Otherwise it returns the last
 * child's status, and with no children it returns failure.
 */
using System.IO.Compression;

namespace CSU1CS
{
    public class CSSequenceNode : CSBehaviorNode
    {
        public CSSequenceNode(int nodeID) : base(nodeID)
        {
        }

        /// <summary>
        /// Unlike AddChild, this appends the child without setting the child's parent link.
        /// </summary>
        public void ADdChildren(CSBehaviorNode child)
        {
            mChildren.Add(child);
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            mState = CSEBTStatus.BT_FAILURE;
            foreach (var children in mChildren)
            {
                mState = children.UpdateImpl(agent);
                if (mState == CSEBTStatus.BT_FAILURE)
                {
                    break;
                }
            }
            return mState;
        }
    }
}
