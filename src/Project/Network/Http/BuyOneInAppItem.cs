/*
 * Reports a ONE store purchase as protocol 1814, built from whichever of three sources are set:
 * the purchase response, the product and the verified receipt. Each packet field prefers the
 * verified receipt's first product and falls back to m_OneProduct or an empty string, so
 * m_OneProduct must be set when no receipt is given. ProcessResponse resolves the product ID the
 * same way. On a zero BuyItemResCode it applies the same DiaDouble hiding and the same diamond,
 * VIP and resource refresh as the other store protocols, and it always calls m_CallBack.
 */
using OneStore;
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using GooglePurchase = Prime31.GooglePurchase;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyNaverInAppItem")]
    public class BuyOneInAppItem : ProtocolBase
    {
        public IapResponse.Response m_OnePurchase;
        public IapResponse.Product m_OneProduct;
        public IapVerifyReceipt.VerifyReceipt m_OneVerifyReceipt;

        public BuyOneInAppItem()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1814;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("OrderID", m_OnePurchase != null ? m_OnePurchase.result.txid : string.Empty);
            // Only product[0] of the receipt is read, so a receipt that is set must contain at
            // least one product.
            RootDict.Add("ProductID", m_OneVerifyReceipt != null ? m_OneVerifyReceipt.product[0].product_id : m_OneProduct.id);
            // Example: with m_OneVerifyReceipt null, PurchaseState is 2, DeveloperPayload is
            // empty, and Amount and PurchaseTime come from m_OneProduct's price and startDate;
            // with a receipt, PurchaseState is 0.
            RootDict.Add("PurchaseState", m_OneVerifyReceipt != null ? 0 : 2);
            RootDict.Add("DeveloperPayload", m_OneVerifyReceipt != null ? m_OneVerifyReceipt.product[0].tid : string.Empty);
            RootDict.Add("SignData", m_OnePurchase != null ? m_OnePurchase.result.receipt : string.Empty);
            RootDict.Add("Amount", m_OneVerifyReceipt != null ? m_OneVerifyReceipt.product[0].charge_amount : m_OneProduct.price);
            RootDict.Add("PurchaseTime", m_OneVerifyReceipt != null ? m_OneVerifyReceipt.product[0].log_time : m_OneProduct.startDate);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            BuyOneInAppItemCBData CBData = new BuyOneInAppItemCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            CBData.ProductId = m_OneVerifyReceipt != null ? m_OneVerifyReceipt.product[0].product_id : m_OneProduct.id;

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
