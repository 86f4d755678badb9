/*
 * Reports a Facebook in-app purchase as protocol 1812 and applies the server's answer. The packet
 * takes the order, product, time, token, signed request and payload from m_PurchaseData, plus a
 * fixed package name. The response handler copies ResCode and BuyItemResCode into
 * BuyFacebookInAppItemCBData. When BuyItemResCode is 0, the DiaDouble first-purchase item is added
 * to the territory's hidden list once, and diamonds, VIP points and resources are read again from
 * the response. m_CallBack runs on success and failure alike.
 */
using GooglePurchase = Prime31.GooglePurchase;

namespace Project.Network.Http
{
    [UnityEngine.AddComponentMenu("Project/Network/Http/Protocol/BuyFacebookInAppItem")]
    public class BuyFacebookInAppItem : ProtocolBase
    {
        public FBIapData.IPurchaseData m_PurchaseData;

        public BuyFacebookInAppItem()
        {
        }

        protected override System.Collections.Generic.Dictionary<string, object> MakeSendingPacket()
        {
            // The protocol ID is set when the packet is built, not in the constructor.
            m_HeaderID = 1812;
            System.Collections.Generic.Dictionary<string, object> RootDict;
            RootDict = new System.Collections.Generic.Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("OrderID", m_PurchaseData.OrderID);
            RootDict.Add("PackageName", "com.ralvitia.OrpheusStoryGlobal");
            RootDict.Add("ProductID", m_PurchaseData.ProductID);
            RootDict.Add("PurchaseTime", m_PurchaseData.PurchaseTime);
            RootDict.Add("PurchaseToken", m_PurchaseData.PurchaseToken);
            RootDict.Add("SignedRequest", m_PurchaseData.SignedRequest);
            RootDict.Add("DeveloperPayload", m_PurchaseData.DeveloperPayload);
            return RootDict;
        }

        protected override void ProcessResponse(System.Collections.Generic.Dictionary<string, object> dataDict)
        {
            BuyFacebookInAppItemCBData CBData = new BuyFacebookInAppItemCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            CBData.PurchaseData = m_PurchaseData;
            // A non-zero BuyItemResCode leaves local data as it was, but the caller still receives
            // both codes through the callback.
            if (CBData.BuyItemResCode == 0)
            {
                // 첫 결제 할인 상품을 hide
                ShopItemData shopItemData = DM.Inst.GetShopItemData(GLEnum.ShopItemType.DiaDouble);
                if (shopItemData != null)
                {
                    if (!DM.Inst.UserInfoData.CurrTerritoryData.IsHideItem(GLEnum.ShopItemType.DiaDouble))
                    {
                        DM.Inst.UserInfoData.CurrTerritoryData.AddHideItem(shopItemData.ID);
                    }
                }

                DM.Inst.UserInfoData.ExtractDiaCount(dataDict);
                DM.Inst.UserInfoData.ExtractVIPPoint(dataDict);
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
            }
            m_CallBack(CBData);
        }
    }
}
