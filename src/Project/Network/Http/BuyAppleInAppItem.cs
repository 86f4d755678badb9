/*
 * Reports an App Store purchase as protocol 1813. It sends the transaction ID, product, state and
 * base64 receipt from m_TransactionData, plus the developer payload supplied separately. When the
 * response has BuyItemResCode 0, it hides the first-purchase DiaDouble shop item if it is not
 * hidden yet and refreshes the diamond count, VIP points and resources. In every case m_CallBack
 * receives the result codes and the transaction.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
using GooglePurchase = Prime31.GooglePurchase;



namespace Project.Network.Http
{
	[AddComponentMenu("Project/Network/Http/Protocol/BuyAppleInAppItem")]
	public class BuyAppleInAppItem : ProtocolBase
	{
		/// <summary>
		/// Must be set before sending; this Prime31 StoreKit transaction is also handed back in the
		/// callback data.
		/// </summary>
		public StoreKitTransaction m_TransactionData;
		public string m_DeveloperPayload;

		public BuyAppleInAppItem()
		{
		}

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			m_HeaderID = 1813;
			Dictionary<string, object> RootDict;
			RootDict = new Dictionary<string, object>();
			RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
			RootDict.Add("OrderID", m_TransactionData.transactionIdentifier);
			RootDict.Add("ProductID", m_TransactionData.productIdentifier);
			RootDict.Add("PurchaseState", m_TransactionData.transactionState);
			RootDict.Add("DeveloperPayload", m_DeveloperPayload);
			RootDict.Add("TransactionReceipt", m_TransactionData.base64EncodedTransactionReceipt);
			return RootDict;
		}

		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			BuyAppleInAppItemCBData CBData = new BuyAppleInAppItemCBData();
			CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
			CBData.TransactionData = m_TransactionData;
			if (CBData.BuyItemResCode == 0)
			{
				// 첫 결제 할인 상품을 hide
				ShopItemData shopItemData = DM.Inst.GetShopItemData(GLEnum.ShopItemType.DiaDouble);
				if (shopItemData != null)
				{
					// Checking IsHideItem before AddHideItem keeps the shop item from being added
					// to the hidden list twice.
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
