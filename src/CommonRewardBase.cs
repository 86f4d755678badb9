/// <summary>
/// Holds a reward's type, count, target and replace target, and orders rewards by a fixed rank for
/// each reward type. CompareTo ranks each side with its own RewardTypeOrder, which is virtual, so a
/// subclass can change the ranking. Count and the targets play no part in ordering, and lower ranks
/// come first in an ascending sort.
/// </summary>
public class CommonRewardBase : System.IComparable<CommonRewardBase>
{
        //===================================
        //  생성자
        //===================================
        public CommonRewardBase()
        {
        }

        public CommonRewardBase( GLEnum.QuestRewardType type, long count )
        {
            m_RewardType  = type;
            m_RewardCount = count;
        }

        //===================================
        //  프로퍼티
        //===================================
        public virtual     GLEnum.QuestRewardType    RewardType  { get { return m_RewardType; } set { m_RewardType = value; } }
        public virtual     long    RewardCount { get { return m_RewardCount; } set { m_RewardCount = value; } }
				public virtual		int			RewardTarget	{ get { return m_RewardTarget; } set { m_RewardTarget = value; } }
				public virtual		int			ReplaceTarget	{ get { return m_ReplaceTarget; } set { m_ReplaceTarget = value; } }

        //===================================
        //  전역
        //===================================
        protected GLEnum.QuestRewardType    m_RewardType    = GLEnum.QuestRewardType.None;
        protected long                      m_RewardCount   = 0L;
		protected int						m_RewardTarget	= 0;
		protected int						m_ReplaceTarget	= 0;

		//===================================
		//  함수
		//===================================
        public int CompareTo(CommonRewardBase other)
        {
            // Rewards of the same type compare equal, so their relative order after a sort is not
            // decided here; other must be non-null.
            return RewardTypeOrder(m_RewardType).CompareTo(other.RewardTypeOrder(other.RewardType));
        }

        /// <summary>
        /// For example, Diamond (10) sorts before Gold (20), ArmUnit at 150 sorts after
        /// HeroDrillCard at 140, and any type not listed gets 999 and goes last.
        /// </summary>
        protected virtual int RewardTypeOrder(GLEnum.QuestRewardType type)
        {
            int result = 0;
            switch (type)
            {
                case GLEnum.QuestRewardType.Diamond: result = 10; break;
                case GLEnum.QuestRewardType.Gold: result = 20; break;
                case GLEnum.QuestRewardType.Food: result = 30; break;
                case GLEnum.QuestRewardType.Wood: result = 40; break;
                case GLEnum.QuestRewardType.Iron: result = 50; break;
                case GLEnum.QuestRewardType.Reputation: result = 60; break;
                case GLEnum.QuestRewardType.PreferPoint: result = 70; break;
                case GLEnum.QuestRewardType.ArmUnit: result = 150; break;
                case GLEnum.QuestRewardType.TradeGoods: result = 90; break;
                case GLEnum.QuestRewardType.TakeHeroCard: result = 100; break;
                case GLEnum.QuestRewardType.ExchangeHeroCard: result = 110; break;
                case GLEnum.QuestRewardType.VIPPoint: result = 120; break;
                case GLEnum.QuestRewardType.TempleFreeUpdate: result = 130; break;
                case GLEnum.QuestRewardType.HeroDrillCard: result = 140; break;
                default: result = 999; break;
            }
            return result;
        }
}
