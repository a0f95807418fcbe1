/*
 * Leaf node that runs the default AI routine NormAIfunc for the agent's unit and always reports
 * success.
 */
namespace CSU1CS
{
    public class CSNormalNode : CSBehaviorNode
    {
        public CSNormalNode(int nodeID) : base(nodeID)
        {
        }

        public override CSEBTStatus UpdateImpl(CSBTAgent agent)
        {
            //sync node id to client
            base.UpdateImpl(agent);
            AITemplates.NormAIfunc(agent.parent);
            return CSEBTStatus.BT_SUCCESS; //默认的攻击逻辑节点永远都是成功的
        }
    }
}
