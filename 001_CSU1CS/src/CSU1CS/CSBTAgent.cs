/*
 * Holds one battle unit's behavior tree root and ticks it from the root on each Update. The active
 * action id is reset to 0 before the tick, so afterwards it is either 0 or the id of the last
 * action node that succeeded.
 */
using WELLANO;

namespace CSU1CS
{
    public class CSBTAgent
    {
        public int activeActionNodeID; //给客户端用来判断单位ai节点保持单位状态同步
        private CSBehaviorNode treeRoot;

        public CSBTAgent(CSBattleUnit parent, CSBehaviorNode treeRoot)
        {
            {
                this.parent = parent;
                this.treeRoot = treeRoot;
                activeActionNodeID = 0;
            }
        }

        public CSBattleUnit parent { get; protected set; }

        public void Update()
        {
            activeActionNodeID = 0;
            treeRoot.UpdateImpl(this);
        }

        public int GetRootNodeID()
        {
            return treeRoot.nodeID;
        }
    }
}
