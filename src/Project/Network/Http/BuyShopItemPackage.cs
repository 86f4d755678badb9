/*
 * Buys a shop package by item ID as protocol 1802. The response always refreshes item usage,
 * resources, trade gold totals and diamonds. On a zero BuyItemResCode it records each item ID from
 * ItemBuyList as bought and collects them in CBData.BuyItemList. It also passes a cash-paid
 * package to RemoveUnprocItem and fires the buy-item callback before m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyShopItemPackage")]
    public class BuyShopItemPackage : ProtocolBase
    {
        public int m_ItemID;

        public BuyShopItemPackage()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1802;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("ShopItemID", m_ItemID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            BuyShopItemPackageCBData CBData = new BuyShopItemPackageCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            DM.TerritoryDataExtractor.ExtractItemUsingDataList(dataDict);
            DM.TerritoryDataExtractor.ExtractResourceData(dataDict); // 패키지 구매 15838
            DM.TerritoryDataExtractor.ExtractTotalTradeGoldCountData(dataDict);
            DM.Inst.UserInfoData.ExtractDiaCount(dataDict); // 영지이동시 리소스 갱신 등 동기화 안되는 문제 발생:  16266

            if (CBData.BuyItemResCode == 0)
            {
                CBData.BuyItemList = new List<int>();
                List<object> itemBuyDataList = JsonUtil.GetListValue(dataDict, "ItemBuyList");
                // Each element is unboxed as long, so the response must hold the IDs as 64-bit
                // integers. Each one is narrowed to int; for example, 30201L becomes 30201 in both
                // the purchase record and BuyItemList.
                foreach (long itemID in itemBuyDataList)
                {
                    DM.Inst.UserInfoData.ExtractBuyShopItemData((int)itemID);
                    CBData.BuyItemList.Add((int)itemID);
                }

                // The package's own ShopItemData is looked up only on success.
                ShopItemData shopItemData = DM.Inst.GetShopItemData(m_ItemID);
                if (shopItemData.PayType == GLEnum.ShopItemPayType.Cash)
                {
                    DM.Inst.UserInfoData.CurrTerritoryData.RemoveUnprocItem(m_ItemID);
                }
            }

            // 아이템을 사용하는 경우에 거래소를 구매하는 프로세스에 의해 갱신되는 정보를 상시 갱신할 수 있도록 지원.
            if (CBData.BuyItemResCode == 0)
            {
                DM.Inst.UserInfoData.CurrTerritoryData.CallBuyItemDataCallBack();
            }
            m_CallBack(CBData);
        }
    }
}
