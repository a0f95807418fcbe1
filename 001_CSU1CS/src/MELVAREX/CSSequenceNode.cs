/*
 * Runs the children in order until one fails and returns the status of the last child run. So all
 * children succeeding gives success, and an empty child list gives failure.
 */
namespace MELVAREX
{
    public class CSSequenceNode : CSBehaviorNode
    {
        public CSSequenceNode(int nodeID) : base(nodeID)
        {
        }

        // 添加下一层的行为： act 或者 condition 这是刚出生就该确定的，怪物的策略不应该是运行时在处理的
        public void ADdChildren(CSBehaviorNode child)
        {
            // Unlike AddChild, this appends the child without setting its mParent.
            mChildren.Add(child);
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            // sequence 必须从头开始update，state 重置为 出错
            mState = CSEBTStatus.BT_FAILURE;

            foreach (var child in mChildren)
            {
                mState = child.UpdateImpl(agent);

                if (mState == CSEBTStatus.BT_FAILURE)
                {
                    break;
                }
            }

            return mState;
        }
    }
}
