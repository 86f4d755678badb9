/*
 * Buys a shop item by ID as protocol 1803, then applies whichever parts of the game state the
 * server lists as changed. On a zero BuyItemResCode the handler walks the KeyGroupList strings and
 * parses each into GLEnum.InfoUpdateType. For each group it runs the matching extractor: shop item
 * usage, territory resources, quest orders, user currencies and reputation, random hero, VIP
 * effects or army units. Some groups also fill fields of BuyShopItemHeroCBData, which m_CallBack
 * receives whether or not the purchase succeeded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuyShopHeroItem")]
	public class BuyShopHeroItem : ProtocolBase
    {
        /// <summary>
        /// The shop item to buy; after the response it is also used to look up its ShopItemData and
        /// to find its entry in ItemUsingList.
        /// </summary>
        public int m_ItemID;

        public BuyShopHeroItem()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1803;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("ShopItemID", m_ItemID);
            RootDict.Add("BundleIdentifier", "com.ralvitia.OrpheusStoryGlobal");
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            BuyShopItemHeroCBData CBData = new BuyShopItemHeroCBData();
            // Looked up before the result is known, so the callback carries the item data even
            // when the purchase fails.
            ShopItemData shopItemData = DM.Inst.GetShopItemData(m_ItemID);

            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.BuyItemResCode = JsonUtil.GetIntValue(dataDict, "BuyItemResCode");
            CBData.ShopItemData = shopItemData;
            if (CBData.BuyItemResCode == 0)
            {
                if (shopItemData.PayType == GLEnum.ShopItemPayType.Cash)
                {
                    DM.Inst.UserInfoData.CurrTerritoryData.RemoveUnprocItem(m_ItemID);
                }

                List<object> groupList = JsonUtil.GetListValue(dataDict, "KeyGroupList");
                // Each element must be a string that names an InfoUpdateType member; this
                // Enum.Parse overload is case-sensitive and throws for an unknown name. Groups
                // that the switch does not handle are ignored.
                foreach (string keyGroup in groupList)
                {
                    GLEnum.InfoUpdateType infoUpdateType = (GLEnum.InfoUpdateType)Enum.Parse(typeof(GLEnum.InfoUpdateType), keyGroup);
                    switch (infoUpdateType)
                    {
                        case GLEnum.InfoUpdateType.ShopItem:
                            // The usage list and the purchase record are refreshed first. Then the
                            // same ItemUsingList is scanned for the entry whose ShopItemID equals
                            // m_ItemID, and the first match becomes a new ItemUsingData. If
                            // nothing matches, CBData.ItemUsingData stays null.
                            DM.TerritoryDataExtractor.ExtractItemUsingDataList(dataDict);
                            DM.Inst.UserInfoData.ExtractBuyShopItemData(m_ItemID);
                            List<object> itemUsingDataList = JsonUtil.GetListValue(dataDict, "ItemUsingList");
                            TerritoryData.ItemUsingData itemUsingData = null;
                            if (shopItemData != null)
                            {
                                foreach (Dictionary<string, object> data in itemUsingDataList)
                                {
                                    if (m_ItemID == JsonUtil.GetIntValue(data, "ShopItemID"))
                                    {
                                        itemUsingData = new TerritoryData.ItemUsingData();
                                        itemUsingData.ItemUsingID = JsonUtil.GetLongValue(data, "ItemUsingID");
                                        itemUsingData.ShopItemData = shopItemData;
                                        itemUsingData.ItemCount = JsonUtil.GetDoubleValue(data, "ItemCount");
                                        itemUsingData.UsingStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(data, "UsingStartTime"));
                                        itemUsingData.DurationTime = JsonUtil.GetLongValue(data, "DurationTime");
                                        break;
                                    }
                                }
                            }

                            CBData.ItemUsingData = itemUsingData;
                            break;
                        case GLEnum.InfoUpdateType.TerrResource:
                            DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
                            break;
                        case GLEnum.InfoUpdateType.Quest:
                            // Quest data is built only when QuestID is above -1. For example,
                            // QuestID 5 builds an Ordered UserQuestData for quest 5 with the
                            // response's MissionID, OrderedID and start time.
                            int missionParentID = JsonUtil.GetIntValue(dataDict, "QuestID");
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
                            break;
                        case GLEnum.InfoUpdateType.UserInfo:
                            // The diamond, special resource, VIP point and reputation values are
                            // all read again into the shared UserInfoData under this one group.
                            UserInfoData userInfoData = DM.Inst.UserInfoData;
                            userInfoData.ExtractDiaCount(dataDict);
                            userInfoData.ExtractSpecialRes(dataDict);
                            userInfoData.ExtractVIPPoint(dataDict);
                            userInfoData.ExtractReputationData(dataDict);
                            break;
                        case GLEnum.InfoUpdateType.RandomHero:
                            // Only the hero ID is passed back; no local hero data is changed here.
                            CBData.HeroID = JsonUtil.GetIntValue(dataDict, "HeroID");
                            break;
						case GLEnum.InfoUpdateType.UserVIPEffect:
							DM.Inst.UserInfoData.ExtractUserVIPEffectData(dataDict);
							break;
                        case GLEnum.InfoUpdateType.TerrArmUnit:
                            // The per-unit data and the territory total list are both refreshed
                            // from the same response.
                            DM.TerritoryDataExtractor.ExtractArmUnitData(dataDict);
                            DM.TerritoryDataExtractor.ExtractTerritoryTotaArmUnitList(dataDict);
							break;
                    }
                }
            }
            m_CallBack(CBData);
        }
    }
}
