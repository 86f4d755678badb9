/*
 * Buys one shop item as protocol 1800 for a territory, optionally with a string value and an
 * extension count, and folds the response into local data. Diamonds are always refreshed. A
 * TerritoryID of -1 also refreshes item usage, resources and trade gold, and records the purchase
 * only on success. The handler then builds ItemUsingData and quest data from the response when
 * they are present, fires the territory's buy-item callback on success, and passes everything to
 * m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyShopItem")]
	public class BuyShopItem : ProtocolBase
    {
        public int m_ShopItemID;
        /// <summary>
        /// A value of -1 selects the extra refresh path in ProcessResponse.
        /// </summary>
        public long m_TerritoryID;
        /// <summary>
        /// Returned in CBData.StringValue.
        /// </summary>
        public string m_StringValue;
        // for the case item_extennd ( not item_useimmediately )
        // 1 or -1
        public int m_ExtensionCount;

        public BuyShopItem()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1800;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("ShopItemID", m_ShopItemID);
            RootDict.Add("TerritoryID", m_TerritoryID);
            RootDict.Add("StringValue", m_StringValue);
            RootDict.Add("ExtensionCount", m_ExtensionCount);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            BuyShopItemCBData CBData = new BuyShopItemCBData();
            ShopItemData shopItemData = DM.Inst.GetShopItemData(m_ShopItemID);

            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            CBData.StringValue = m_StringValue;
            // Runs before the result code is checked, so diamonds are updated even when
            // BuyItemResCode is non-zero.
            DM.Inst.UserInfoData.ExtractDiaCount(dataDict);

            // 영지 이동은 ItemPayInfo 갱신 필요
            if (m_TerritoryID == -1)
            {
                DM.TerritoryDataExtractor.ExtractItemUsingDataList(dataDict);
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict); // 영지이동시 리소스 갱신 등 동기화 안되는 문제 발생:  16266
                DM.TerritoryDataExtractor.ExtractTotalTradeGoldCountData(dataDict);
                if (CBData.BuyItemResCode == 0)
                {
                    DM.Inst.UserInfoData.ExtractBuyShopItemData(m_ShopItemID);
                }
            }

            List<object> itemUsingDataList = JsonUtil.GetListValue(dataDict, "ItemUsingList");
            TerritoryData.ItemUsingData itemUsingData = null;
            if (shopItemData != null)
            {
                // The first ItemUsingList entry whose ShopItemID equals m_ShopItemID is copied
                // into a new ItemUsingData. If nothing matches, or if the shop item is unknown,
                // CBData.ItemUsingData stays null.
                foreach (Dictionary<string, object> data in itemUsingDataList)
                {
                    if (m_ShopItemID == JsonUtil.GetIntValue(data, "ShopItemID"))
                    {
                        itemUsingData = new TerritoryData.ItemUsingData();
                        itemUsingData.ItemUsingID = JsonUtil.GetLongValue(data, "ItemUsingID");
                        itemUsingData.ShopItemData = shopItemData;
                        itemUsingData.ItemCount = JsonUtil.GetDoubleValue(data, "ItemCount");
                        // UsingStartTime is parsed from the response string by TimeMgr.ParseExact,
                        // while DurationTime is kept as a raw long.
                        itemUsingData.UsingStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(data, "UsingStartTime"));
                        itemUsingData.DurationTime = JsonUtil.GetLongValue(data, "DurationTime");
                        break;
                    }
                }
            }

            CBData.ItemUsingData = itemUsingData;

            int missionParentID = JsonUtil.GetIntValue(dataDict, "QuestID");
            // Quest data is built whether or not the purchase succeeded, as long as QuestID is
            // above -1, and each field comes straight from the response.
            if (missionParentID > -1)
            {
                UserQuestData userMissionData = new UserQuestData();
                userMissionData.QuestData = DM.Inst.GetQuestData(missionParentID);
                userMissionData.MissionID = JsonUtil.GetIntValue(dataDict, "MissionID");
                userMissionData.ProgressType = GLEnum.QuestProgressType.Ordered;
                userMissionData.UserInfoData = DM.Inst.UserInfoData;
                userMissionData.OrderedID = JsonUtil.GetLongValue(dataDict, "OrderedID");
                userMissionData.MissionStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "MissionStartTime"));
                CBData.userQuestData = userMissionData;
            }

            // 아이템을 사용하는 경우에 거래소를 구매하는 프로세스에 의해 갱신되는 정보를 상시 갱신할 수 있도록 지원.
            if (CBData.BuyItemResCode == 0)
            {
                // Raised after local data has been updated and before m_CallBack, so territory
                // listeners run after the refresh.
                DM.Inst.UserInfoData.CurrTerritoryData.CallBuyItemDataCallBack();
            }

            m_CallBack(CBData);
        }
    }
}
