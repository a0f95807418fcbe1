/*
 * Runs the children in order and stops at the first success. With no children it fails. Because
 * each child overwrites mState, it returns the last child's status when none succeeds.
 */
namespace MELVAREX
{
    public class CSSelectorNode : CSBehaviorNode
    {
        public CSSelectorNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            // selector 必须从头开始update， state 重置为 失败
            mState = CSEBTStatus.BT_FAILURE;

            foreach (var child in mChildren)
            {
                mState = child.UpdateImpl(agent);

                if (mState == CSEBTStatus.BT_SUCCESS)
                {
                    break;
                }
            }

            return mState;
        }
    }
}
