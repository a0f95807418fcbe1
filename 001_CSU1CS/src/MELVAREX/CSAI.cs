/*
 * Builds a unit's behavior tree from game database descriptions and runs it at a throttled rate.
 * Init caches the owner as a CSBattleUnit, its Lua shared data and its unit description. It then
 * builds the tree from the description's ai_type and zeroes the countdown. ManualUpdate is fed
 * elapsed time every frame. It skips some units, and when the countdown has run out and the unit
 * lacks state 2, it calls UpdateBTTree, which ticks the agent and restarts the countdown at 0.5.
 * ReBuildBehaviorTreeWithAiType swaps the tree and zeroes the countdown, so the new tree runs on
 * the next eligible frame.
 */
namespace MELVAREX
{
	public class CSAI : CSBUCBase
	{
		private CSBUCLuaSharedData shareddata;
		private CSCUnitSDesc unitSdesc;
		private CSBTAgent btAgent;
		/// <summary>
		/// Countdown to the next tree update, in deltaTime units; zero or below lets the next
		/// ManualUpdate run the tree.
		/// </summary>
		private double btTreeUpdateTick;
		private CSBattleUnit ownerAsBattleUnit;
		public CSAI()
		{
		}
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			this.ownerAsBattleUnit = (owner as CSBattleUnit);
			this.shareddata = (owner as CSBattleUnit).LuaData;
			this.unitSdesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
			this.BuildBehaviorTree(0);
			this.btTreeUpdateTick = 0.0;
		}
		private int GetActiveNodeID()
		{
			return this.btAgent.activeActionNodeID;
		}
		/// <summary>
		/// Returns -1 when no agent has been built yet.
		/// </summary>
		public int GetRootNodeID()
		{
			if (this.btAgent != null)
			{
				return this.btAgent.GetRootNodeID();
			}
			return -1;
		}
		public void ReBuildBehaviorTreeWithAiType(int aiType)
		{
			this.BuildBehaviorTree(aiType);
			this.btTreeUpdateTick = 0.0;
		}
		/// <summary>
		/// An aiType of 0 means use the unit description's ai_type. If the result is still 0 or
		/// negative, the agent gets a single CSNormalNode(0) instead of a tree.
		/// </summary>
		private void BuildBehaviorTree(int aiType = 0)
		{
			int resID = this.owner.resID;
			CSCUnitSDesc cSCUnitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
			if (aiType == 0)
			{
				aiType = this.unitSdesc.ai_type;
			}
			if (aiType <= 0)
			{
				this.btAgent = new CSBTAgent(this.owner as CSBattleUnit, new CSNormalNode(0));
			}
			else
			{
				CSBehaviorNode root = this.CreateTreeNodeImpl(aiType);
				this.btAgent = new CSBTAgent(this.owner as CSBattleUnit, root);
			}
		}
		/// <summary>
		/// Builds the tree recursively; each entry in children is another behavior tree description
		/// ID. Types: 2 is a condition leaf, 3 an action leaf, 1 a selector, 0 a sequence and 4 a
		/// parallel composite. A missing description becomes CSNormalNode(0), and any other type
		/// value returns null, which the parent adds as a child unchanged.
		/// </summary>
		private CSBehaviorNode CreateTreeNodeImpl(int aitype)
		{
			CSCAIBehaviorTreeDesc aIBehaviorTreeDesc = CSCGameDB.GetInstance().GetAIBehaviorTreeDesc(aitype);
			if (aIBehaviorTreeDesc == null)
			{
				return new CSNormalNode(0);
			}
			if (aIBehaviorTreeDesc.type == 2)
			{
				return new CSConditionNode(aIBehaviorTreeDesc, aIBehaviorTreeDesc.id);
			}
			if (aIBehaviorTreeDesc.type == 3)
			{
				return new CSActionNode(aIBehaviorTreeDesc, aIBehaviorTreeDesc.id);
			}
			if (aIBehaviorTreeDesc.type == 1)
			{
				CSSelectorNode cSSelectorNode = new CSSelectorNode(aIBehaviorTreeDesc.id);
				for (int i = 0; i < aIBehaviorTreeDesc.children.Length; i++)
				{
					CSBehaviorNode node = this.CreateTreeNodeImpl(aIBehaviorTreeDesc.children[i]);
					cSSelectorNode.AddChild(node);
				}
				return cSSelectorNode;
			}
			if (aIBehaviorTreeDesc.type == 0)
			{
				CSSequenceNode cSSequenceNode = new CSSequenceNode(aIBehaviorTreeDesc.id);
				for (int j = 0; j < aIBehaviorTreeDesc.children.Length; j++)
				{
					CSBehaviorNode node2 = this.CreateTreeNodeImpl(aIBehaviorTreeDesc.children[j]);
					cSSequenceNode.AddChild(node2);
				}
				return cSSequenceNode;
			}
			if (aIBehaviorTreeDesc.type == 4)
			{
				CSParallelNode cSParallelNode = new CSParallelNode(aIBehaviorTreeDesc.id);
				for (int k = 0; k < aIBehaviorTreeDesc.children.Length; k++)
				{
					CSBehaviorNode node3 = this.CreateTreeNodeImpl(aIBehaviorTreeDesc.children[k]);
					cSParallelNode.AddChild(node3);
				}
				return cSParallelNode;
			}
			return null;
		}
		/// <summary>
		/// Public, so callers can force a tick outside the throttle. The reset to 0.5 also delays
		/// the next throttled tick.
		/// </summary>
		public void UpdateBTTree()
		{
			this.btAgent.Update();
			this.btTreeUpdateTick = 0.5;
		}
		internal void ManualUpdate(double deltaTime)
		{
			// Team 1 units that are not summons and whose position state (query 1) is not 2 get no
			// AI and no countdown change.
			int unitPosStates = this.owner.LuaData.GetUnitPosStates(1);
			if (unitPosStates != 2 && !this.ownerAsBattleUnit.IsSummonUnit() && this.ownerAsBattleUnit.teamIdx == 1)
			{
				return;
			}
			// These two resource IDs never run AI.
			if (this.owner.resID == 10000 || this.owner.resID == 10001)
			{
				return;
			}
			// The countdown keeps dropping on every call, including while state 2 blocks updates,
			// so the tree ticks as soon as the state clears. With delta 0.1, an update leaves 0.4
			// after this frame, and the next update comes about four to five frames later,
			// depending on floating-point rounding.
			if (!this.owner.LuaData.HasState(2) && this.btTreeUpdateTick <= 0.0)
			{
				this.UpdateBTTree();
			}
			this.btTreeUpdateTick -= deltaTime;
		}
		private void OnMessage(int msgIdx, object param)
		{
		}
	}
}
