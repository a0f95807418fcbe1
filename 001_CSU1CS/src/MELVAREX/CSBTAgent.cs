/*
 * Holds one unit's root node and runs it once per Update call. Update first clears
 * activeActionNodeID, and action nodes write their ID there when they succeed. After Update it
 * therefore holds the last such ID from that pass, or 0 if no action succeeded.
 */
namespace MELVAREX
{
    public class CSBTAgent // 每个怪物一个
    {
        private CSBehaviorNode treeRoot;
        public int activeActionNodeID = 0;

        public CSBTAgent(CSBattleUnit parent, CSBehaviorNode treeRoot)
        {
            this.parent = parent;
            this.treeRoot = treeRoot;
            this.activeActionNodeID = 0;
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
