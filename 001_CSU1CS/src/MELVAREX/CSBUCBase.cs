/*
 * Base for components attached to a battle object. Init binds the owner and its manager's log,
 * SendMsg forwards to the owner, and subclasses override the Update, OnMessage and OnActive hooks.
 */
namespace MELVAREX
{
	public class CSBUCBase
	{
		public bool isActive
		{
			get;
			protected set;
		}
		internal CSBattleObj owner
		{
			get;
			set;
		}
		internal CSCLog logger
		{
			get;
			set;
		}
		public CSBUCBase()
		{
		}
		internal void SendMsg(int msg, object param)
		{
			this.owner.SendMsg(msg, param);
		}
		internal virtual void Update(double delta)
		{
		}
		internal virtual void OnMessage(int msg, object param)
		{
		}
		internal virtual void Init(CSBattleObj owner)
		{
			this.owner = owner;
			this.logger = owner.mgr.csLog;
		}
		internal virtual void OnActive(bool active)
		{
			this.isActive = active;
		}
	}
}
