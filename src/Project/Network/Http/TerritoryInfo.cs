/*
 * Loads the full state of the current territory. The request is only the protocol id;
 * ProcessResponse writes the reply's scalar fields straight into CurrTerritoryData and
 * UserInfoData, then hands the same reply to TerritoryDataExtractor for each area, walking the
 * land, research and drill lists entry by entry, and last flags a building status change before
 * m_CallBack gets the ResCode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Fills the current territory from the server: kingdom place, resources and storages, lines,
    /// lands, research, drills, troops, heroes and items in use; and the user's kingdom state.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/TerritoryInfo")]
    public class TerritoryInfo : ProtocolBase
    {
        public TerritoryInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1201;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            // Writes into the existing record, so CurrTerritoryData must be set first, as
            // SetCurrentTerritory does when it switches territory.
            TerritoryData territoryData = DM.Inst.UserInfoData.CurrTerritoryData;
            // The server's id replaces whatever id the record held.
            territoryData.TerritoryID = JsonUtil.GetLongValue(dataDict, "TerritoryID");
            territoryData.NameValue = JsonUtil.GetStringValue(dataDict, "TerritoryNameValue");
            territoryData.TechResearchLineCount = JsonUtil.GetIntValue(dataDict, "TechResearchLineCount");
            territoryData.TradeGoodsStorageCount = JsonUtil.GetIntValue(dataDict, "TradeGoodsStorageCount");
            territoryData.HeroDrillStorageCount = JsonUtil.GetIntValue(dataDict, "HeroDrillStorageCount");
            territoryData.DoubleEventFlagResetStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "DoubleEventFlagResetStartTime"));
            // Any value above zero counts as a beginner kingdom; 0 or a negative value does not.
            DM.Inst.UserInfoData.IsBeginnerKingdom = JsonUtil.GetIntValue(dataDict, "IsBeginnerKingdom") > 0;
            DM.Inst.UserInfoData.KingdomCrackStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "KingdomCrackStartTime"));

            DM.Inst.UserInfoData.ExtractDiaCount(dataDict);
            DM.TerritoryDataExtractor.ExtractTerritoryKingdomData(dataDict);
            DM.TerritoryDataExtractor.ExtractRestrictStartTimeData(dataDict);
            DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
            DM.TerritoryDataExtractor.ExtractTotalTradeGoldCountData(dataDict);
            DM.TerritoryDataExtractor.ExtractHiringHeroLineData(dataDict);

            foreach (Dictionary<string, object> jLand in JsonUtil.GetListValue(dataDict, "LandList"))
            {
                // LandID is cast to TerritoryLandIndex, so the server's land ids must match that
                // enum.
                DM.TerritoryDataExtractor.ExtractLandData((GLEnum.TerritoryLandIndex)JsonUtil.GetIntValue(jLand, "LandID"), jLand);
            }
            foreach (Dictionary<string, object> jResearch in JsonUtil.GetListValue(dataDict, "ResearchList"))
            {
                // Each research entry is stored under its own TechType, as StartTechResearch does
                // for a single tech.
                DM.TerritoryDataExtractor.ExtractTechResearchData(JsonUtil.GetIntValue(jResearch, "TechType"), jResearch);
            }
            foreach (Dictionary<string, object> jDrill in JsonUtil.GetListValue(dataDict, "DrillList"))
            {
                // Drills are keyed by their UnitType.
                DM.TerritoryDataExtractor.ExtractArmUnitDrillData(JsonUtil.GetIntValue(jDrill, "UnitType"), jDrill);
            }

            DM.TerritoryDataExtractor.ExtractArmUnitData(dataDict);
            DM.TerritoryDataExtractor.ExtractArmUnitInjuredData(dataDict);
            DM.TerritoryDataExtractor.ExtractTerritoryHeroList(dataDict);
            // The hired lord hero's id is read from the reply and passed along with the whole
            // reply.
            DM.TerritoryDataExtractor.HireLordHero(JsonUtil.GetLongValue(dataDict, "LordHeroHiredID"), dataDict);
            DM.TerritoryDataExtractor.ExtractTempleHeroList(dataDict);
            DM.TerritoryDataExtractor.ExtractItemUsingDataList(dataDict);
            // Called after every extract above, once the territory data is complete.
            DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();

            m_CallBack(CBData);
        }
    }
}
