/*
 * Buys several shop items at once as protocol 1801, sending m_ItemIDList as it is. The response
 * handler refreshes diamonds and territory resources whatever the outcome, fires the territory's
 * buy-item callback only when BuyItemResCode is 0, and then hands both result codes to m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyShopItemList")]
    public class BuyShopItemList : ProtocolBase
    {
        /// <summary>
        /// Sent under ShopItemIDList and not copied into the callback data.
        /// </summary>
        public List<int> m_ItemIDList;

        public BuyShopItemList()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1801;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("ShopItemIDList", m_ItemIDList);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            BuyShopItemListCBData CBData = new BuyShopItemListCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            //아이템 구입후 다이아몬드 갱신
            DM.Inst.UserInfoData.ExtractDiaCount(dataDict);
            // Like the diamond refresh above, this does not depend on BuyItemResCode.
            DM.TerritoryDataExtractor.ExtractResourceData(dataDict);

            // 아이템을 사용하는 경우에 거래소를 구매하는 프로세스에 의해 갱신되는 정보를 상시 갱신할 수 있도록 지원.
            if (CBData.BuyItemResCode == 0)
            {
                DM.Inst.UserInfoData.CurrTerritoryData.CallBuyItemDataCallBack();
            }
            m_CallBack(CBData);
        }
    }
}
