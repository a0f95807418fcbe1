/*
 * Gives a battle unit its AI. Init loads the unit's description and builds a behaviour tree from
 * the game database into a CSBTAgent. ManualUpdate runs that agent at most once per half second of
 * elapsed time, skipping certain units and states.
 */
using System;

namespace CSU1CS
{
	public class CSAI: CSBUCBase 
	{
		CSBUCLuaSharedData shareddata = null;
		CSCUnitSDesc unitSdesc = null;

		CSBTAgent btAgent = null;

		double btTreeUpdateTick = 0;

		public CSAI()
		{
		}

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);

			shareddata = (owner as CSBattleUnit).LuaData;
			// Must be set before BuildBehaviorTree, which reads ai_type from it when no type is
			// given.
			unitSdesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);


			BuildBehaviorTree();

			btTreeUpdateTick = 0;
		}

		int GetActiveNodeID()
		{
			return btAgent.activeActionNodeID;
		}

		public int GetRootNodeID()
		{
			if(btAgent != null)
			{
				return btAgent.GetRootNodeID();
			}

			return -1;
		}

		public void ReBuildBehaviorTreeWithAiType(int aiType)
		{
			BuildBehaviorTree(aiType);
			btTreeUpdateTick = 0;
		}

		void BuildBehaviorTree(int aiType = 0)
		{
			int unitID = owner.resID;
			CSCUnitSDesc sdesc = CSCGameDB.GetInstance().GetUnitSDesc(unitID);
			// An aiType of 0 means use the unit's configured type; if that is also 0 or negative
			// the agent gets a single CSNormalNode(0).
			if(aiType == 0)
			{
				aiType = unitSdesc.ai_type;
			}

			if(aiType <= 0)
			{
				btAgent = new CSBTAgent(owner as CSBattleUnit, new CSNormalNode(0));
			}
			else
			{
				CSBehaviorNode root = CreateTreeNodeImpl(aiType);
				btAgent = new CSBTAgent(owner as CSBattleUnit, root);
			}
			
		}

		/// <summary>
		/// Builds the subtree for one database entry recursively: type 0 sequence, 1 selector, 2
		/// condition, 3 action, 4 parallel. Children are further entry IDs built depth-first in
		/// array order. A missing entry gives CSNormalNode(0) and any other type gives null.
		/// </summary>
		private CSBehaviorNode CreateTreeNodeImpl(int aitype)
		{
			CSCAIBehaviorTreeDesc nodeDesc = CSCGameDB.GetInstance().GetAIBehaviorTreeDesc(aitype);
			if(nodeDesc == null)
			{
				return new CSNormalNode(0);
			}
			if(nodeDesc.type == 2)
			{
				return new CSConditionNode(nodeDesc, nodeDesc.id);
			}
			else if(nodeDesc.type == 3)
			{
				return new CSActionNode(nodeDesc, nodeDesc.id);
			}
			else if(nodeDesc.type == 1)
			{
                CSSelectorNode selectorNode = new CSSelectorNode(nodeDesc.id);

				for(int i=0; i<nodeDesc.children.Length; ++i)
				{
					var subnode = CreateTreeNodeImpl(nodeDesc.children[i]);
					selectorNode.AddChild(subnode);
				}

				return selectorNode;
			} 
			else if(nodeDesc.type == 0)
			{
				var node = new CSSequenceNode(nodeDesc.id);
				for(int i=0; i<nodeDesc.children.Length; ++i)
				{
					var subnode = CreateTreeNodeImpl(nodeDesc.children[i]);
					node.AddChild(subnode);
				}
				return node;
			} 
			else if(nodeDesc.type == 4)
			{
				var node = new CSParallelNode(nodeDesc.id);
				for(int i=0; i<nodeDesc.children.Length; ++i)
				{
					var subnode = CreateTreeNodeImpl(nodeDesc.children[i]);
					node.AddChild(subnode);
				}
				return node;
			}
			return null;
		}


		public void UpdateBTTree()
		{
			btAgent.Update();
			// The next run comes once ManualUpdate has subtracted 0.5 seconds of deltaTime; with
			// 0.2 per frame the tick goes 0.3, 0.1, -0.1, so the tree runs every third frame.
			btTreeUpdateTick = 0.5;
		}

		internal void ManualUpdate(double deltaTime)
		{
			// In a grid battle, team 1 units that are not summons only think once their position
			// state is 2.
			if (BattleLogicUtil.CurIsGGGBattle() && shareddata.GetUnitPosStates(1) != 2 && !(owner as CSBattleUnit).IsSummonUnit() && (owner as CSBattleUnit).teamIdx == 1)
			{
				return;
			}
			if(owner.resID == 10000 || owner.resID == 10001)
			{
				return;
			}
			// While the owner has state 2 the tree is not run, but the tick keeps falling, so it
			// runs on the first frame after the state clears.
			if (!owner.LuaData.HasState(2))
			{
				if (btTreeUpdateTick <= 0)
				{
					UpdateBTTree();
				}
			}
			btTreeUpdateTick -= deltaTime;
		}



		private void OnMessage(int msgIdx, System.Object param)
		{

		}

	}
}
