/*
 * Reports a completed Amazon in-app purchase to the server as protocol 1815 and applies the
 * result. MakeSendingPacket copies the receipt, user, SKU, date and payload from m_AmazonPurchase,
 * so that field must be set first. ProcessResponse wraps the result codes and the purchase in a
 * callback object. Only when BuyItemResCode is 0 does it hide the first-purchase DiaDouble offer
 * and refresh diamonds, VIP points and territory resources, and then it invokes m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyAmazonInAppItem")]
	public class BuyAmazonInAppItem : ProtocolBase
	{
        /// <summary>
        /// The purchase to report; it is read both when the packet is built and when the callback
        /// data is filled.
        /// </summary>
        public AmazonIapData m_AmazonPurchase;

		public BuyAmazonInAppItem()
		{
		}

		protected override Dictionary<string, object> MakeSendingPacket()
		{
            m_HeaderID = 1815;
			Dictionary<string, object> RootDict;
			RootDict = new Dictionary<string, object>();
			RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("OrderID", m_AmazonPurchase.ReceiptId);
            RootDict.Add("AmazonUserID", m_AmazonPurchase.UserId);
            RootDict.Add("PackageName", "com.ralvitia.OrpheusStoryGlobal");
			RootDict.Add("ProductID", m_AmazonPurchase.Sku);
			RootDict.Add("PurchaseTime", m_AmazonPurchase.PurchaseDate);
			RootDict.Add("DeveloperPayload", m_AmazonPurchase.DeveloperPayload);
			return RootDict;
		}

		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			BuyAmazonInAppItemCBData CBData = new BuyAmazonInAppItemCBData();
			CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
			CBData.PurchaseData = m_AmazonPurchase;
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
