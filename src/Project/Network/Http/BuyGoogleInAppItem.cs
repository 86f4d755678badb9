/*
 * Reports a Google Play purchase, held in a Prime31 GooglePurchase, as protocol 1811 and applies
 * the result. The Amazon and Facebook protocols send a fixed package name, but here the package
 * name comes from the purchase itself. A zero BuyItemResCode hides the DiaDouble first-purchase
 * offer if it exists and is not hidden yet, then refreshes diamonds, VIP points and resources.
 * m_CallBack always receives the result with the purchase attached.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using GooglePurchase = Prime31.GooglePurchase;

namespace Project.Network.Http
{
	[AddComponentMenu("Project/Network/Http/Protocol/BuyGoogleInAppItem")]
	public class BuyGoogleInAppItem : ProtocolBase
	{
		public GooglePurchase m_GooglePurchase;

		public BuyGoogleInAppItem()
		{
		}

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = 1811;
			Dictionary<string, object> RootDict;
			RootDict = new Dictionary<string, object>();
			RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
			RootDict.Add("OrderID", m_GooglePurchase.orderId);
			RootDict.Add("PackageName", m_GooglePurchase.packageName);
			RootDict.Add("ProductID", m_GooglePurchase.productId);
			RootDict.Add("PurchaseTime", m_GooglePurchase.purchaseTime);
			// purchaseState is an enum, so it is cast to int and the packet carries its numeric
			// value.
			RootDict.Add("PurchaseState", (int)m_GooglePurchase.purchaseState);
			RootDict.Add("PurchaseToken", m_GooglePurchase.purchaseToken);
			RootDict.Add("DeveloperPayload", m_GooglePurchase.developerPayload);
			return RootDict;
		}

		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			BuyGoogleInAppItemCBData CBData = new BuyGoogleInAppItemCBData();
			CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
			CBData.PurchaseData = m_GooglePurchase;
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
