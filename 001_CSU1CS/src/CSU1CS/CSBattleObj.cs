/*
 * Battle object that owns a set of behaviour components keyed by their type. The constructor
 * registers movement, event queue and attribute components through AddComp, which creates or
 * reuses one instance per type and calls its Init with this object. OnUpdate and SendMsg then walk
 * every registered component, so a component gets per-frame updates and messages only if it was
 * added through AddComp. The manual-skill helpers look up a CSBUCManualSkillCtrl entry directly
 * and expect one to have been added.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 战场对象接口
    /// </remarks>
    public class CSBattleObj
    {
        /// <summary>
        /// 物体类型
        /// </summary>
        public int objType;
        /// <summary>
        /// C#拥有的unitID
        /// </summary>
        public int cSharpID { get; set; }
        /// <summary>
        /// 用于服务器网络同步的ID，也是对应C++端的ID
        /// </summary>
        public int netID { get; protected set; }
        /// <summary>
        /// 资源ID
        /// </summary>
        public int resID { get; protected set; }
        /// <summary>
        /// C# 每个对象的随机数模块
        /// </summary>
        public CSRandom csRamdom { get; protected set; }
        /// <summary>
        /// 对象管理器
        /// </summary>
        public CSGameObjMgr mgr { get; protected set; }

        /// <summary>
        /// 移动行为模块
        /// </summary>
        public CSMovement Movement;
        /// <summary>
        /// 建筑物BUFF模块
        /// </summary>
        public CSBuffCtrl BuffCtrl;
        /// <summary>
        /// Neither this nor BuffCtrl is set by the constructor.
        /// </summary>
        public CSDamageTagContainer DamageTagContainer;

        /// <summary>
        /// 事件队列模块
        /// </summary>
        internal CSBUCEventQueue EventQueue;
        /// <summary>
        /// 盔甲值和LUA数据交互的逻辑模块
        /// </summary>
        internal CSBUCLuaSharedData LuaData;
        /// <summary>
        /// 经过修饰后的属性容器
        /// </summary>
        public CSAttrContainer AttrContainer;

        /// <summary>
        /// Holds at most one component per concrete type; the key is typeof(Comp) as passed to
        /// AddComp.
        /// </summary>
        protected Dictionary<System.Type, CSBUCBase> dictComps = new Dictionary<System.Type, CSBUCBase>();

        public int playerIdx;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CSBattleObj(CSGameObjMgr mgr)
        {
            this.mgr = mgr;

            // Components are initialised in this order, so Movement's Init runs while EventQueue
            // and AttrContainer are still unassigned.
            Movement = AddComp<CSMovement>();
            EventQueue = AddComp<CSBUCEventQueue>();
            // Created directly rather than through AddComp, so it is not in dictComps and gets no
            // Update or OnMessage calls.
            LuaData = new CSBUCLuaSharedData();
            AttrContainer = AddComp<CSAttrContainer>();
        }
        /// <summary>
        /// 执行每帧更新(C++的每帧更新一定在这里调用，严防其他地方调用)
        /// </summary>
        /// <param name="deltaTime">每帧距离时间间隔</param>
        public virtual void OnUpdate(double deltaTime)
        {
            // Adding a component from inside an Update throws, because dictComps is being
            // enumerated.
            foreach (var comp in dictComps)
            {
                comp.Value.Update(deltaTime);
            }
        }

        public CSPoint2D GetCurPos()
        {
            return Movement.pos;
        }

        public int GetPlayerIdx()
        {
            return playerIdx;
        }

        /// <summary>
        /// 增加行为组件
        /// </summary>
        public Comp AddComp<Comp>() where Comp : CSBUCBase, new()
        {
            System.Type compType = typeof(Comp);
            CSBUCBase comp = null;
            // If the type is already registered, the existing instance is kept and Init runs on it
            // again; a second AddComp never creates a duplicate.
            dictComps.TryGetValue(compType, out comp);
            if (comp == null)
            {
                comp = new Comp();
                dictComps.Add(compType, comp as CSBUCBase);
            }
            comp.Init(this);

            return comp as Comp;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMsg(int msg, object param = null)
        {
            foreach (var comp in dictComps)
            {
                comp.Value.OnMessage(msg, param);
            }
        }

        /// <remarks>
        /// 发送消息给unitSlot0技能，只有技能组件会接收信息
        /// </remarks>
        public void SendMsgToManualSkillCtrl(int msg, int resID, double delay_time)
        {
            CSBUCBase temp;
            // Requires a CSBUCManualSkillCtrl to have been added; otherwise temp is null and the
            // call below fails.
            dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out temp);
            (temp as CSBUCManualSkillCtrl).OnMessagePlayerCastUnitSkill(msg, resID, delay_time);
        }
        /// <remarks>
        /// 发送消息给unitSlot0技能，只有技能组件会接收信息
        /// </remarks>
        public void SendMsgToManualSkillCtrlNoDelayTime(int msg, int resID)
        {
            // Same lookup as above, passing -1 as the delay.
            CSBUCBase temp;
            dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out temp);
            (temp as CSBUCManualSkillCtrl).OnMessagePlayerCastUnitSkill(msg, resID, -1);
        }
        public bool GetUnitManualSkillIsReady()
        {
            CSBUCBase temp;
            dictComps.TryGetValue(typeof(CSBUCManualSkillCtrl), out temp);
            return (temp as CSBUCManualSkillCtrl).UnitManualSkillReady();
        }
    }
}
