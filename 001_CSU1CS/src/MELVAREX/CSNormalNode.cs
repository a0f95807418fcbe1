/*
 * Node with no descriptor that calls AITemplates.NormAIfunc on the agent's unit and always reports
 * success.
 */
namespace MELVAREX
{
    public class CSNormalNode : CSBehaviorNode
    {
        // Normal 节点没有相关的控制用Desc，就节点编号即可
        public CSNormalNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            base.UpdateImpl(agent);
            AITemplates.NormAIfunc(agent.parent);

            return CSEBTStatus.BT_SUCCESS;
        }
    }
}
