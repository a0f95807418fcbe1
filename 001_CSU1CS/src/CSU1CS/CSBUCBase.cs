using System;
using UnityEngine;

namespace CSU1CS
{
	/// <summary>
	/// Cs buc base.
	/// BUC的基类用于处理挂载在BATTEL UNIT/BATTLE OBJECT上的功能组件
	/// </summary>
	public class CSBUCBase
	{
		/// <summary>
		/// Gets or sets the owner.
		/// </summary>
		/// <value>The owner.</value>
		internal CSBattleObj owner{ get; set;}
		/// <summary>
		/// Gets or sets the logger.
		/// 拥有者的Log系统
		/// </summary>
		/// <value>The logger.</value>
		internal CSCLog logger{ get; set; }
		/// <summary>
		/// Gets a value indicating whether this instance is active.
		/// 是否激活，挂载后除非调用过ActiveBUC(false)，否则会一直是激活状态
		/// </summary>
		/// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
		public bool isActive{ get; protected set;}

		public CSBUCBase()
		{ 
		}

		/// <summary>
		/// 向拥有者发送消息
		/// </summary>
		/// <param name="idx">Index.</param>
		/// <param name="param">Parameter.</param>
		internal void SendMsg(int msg, System.Object param)
		{
			owner.SendMsg (msg, param);
		}

		/// <summary>
		/// Update the specified delta.
		/// 刷新逻辑
		/// </summary>
		/// <param name="delta">Delta.</param>
		internal virtual void Update(double delta)
		{ 
		}

		/// <summary>
		/// Ons the message.
		/// 处理拥有者发来的消息
		/// </summary>
		/// <param name="idx">Index.</param>
		/// <param name="param">Parameter.</param>
		internal virtual void OnMessage(int msg, System.Object param)
		{ 
		}

		internal virtual void Init(CSBattleObj owner)
		{
			this.owner = owner;
			// Needs owner.mgr set up, as the logger comes from it.
			this.logger = owner.mgr.csLog;
		}

		internal virtual void OnActive(bool active)
		{
			this.isActive = active;
		}
    }
}
