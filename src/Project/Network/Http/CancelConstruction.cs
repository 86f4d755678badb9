/*
 * Cancels the construction on one territory land as protocol 1213. MakeSendingPacket builds the
 * packet and also stores the land's current building name, because after the response the land may
 * have no building. ProcessResponse always refreshes the land, resources and hiring hero line. On
 * a zero CancelResCode it also resets the building notify timer, clears the land if the returned
 * level is 0, and shows a message with the stored name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// 건설 취소
    /// - 건물을 짓거나, 올리거나, 파괴하는 행위가 모두 여기에 포함됨
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/CancelConstruction")]
    public class CancelConstruction : ProtocolBase
    {
        public GLEnum.TerritoryLandIndex m_LandID;
        public DateTime m_StartTime;
        public long m_ReqTime;
        /// <summary>
        /// Left unchanged if the land is not found, and set to an empty string if the land has no
        /// building.
        /// </summary>
        private string m_buildingName;

        public CancelConstruction()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1213;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("LandID", (int)m_LandID);

            TerritoryData territoryData = DM.Inst.UserInfoData.CurrTerritoryData;
            TerritoryData.LandData landData = territoryData.GetLandData(m_LandID);
            if (landData != null)
            {
                m_buildingName = landData.Building != null ? landData.Building.Name : String.Empty;
            }

            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CancelConstructionCBData CBData = new CancelConstructionCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.CancelResCode = JsonUtil.GetIntValue(dataDict, "CancelResCode");

            // Land data is extracted before the result check, so it is refreshed even when the
            // cancel fails.
            DM.TerritoryDataExtractor.ExtractLandData(m_LandID, dataDict);
            DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
            DM.TerritoryDataExtractor.ExtractHiringHeroLineData(dataDict);

            if (CBData.CancelResCode == 0)
            {
                DM.TerritoryDataExtractor.ResetNotifyTimer(GLEnum.CompleteType.Building, (int)m_LandID, m_StartTime, m_ReqTime, dataDict);
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();

                int buildingLevel = JsonUtil.GetIntValue(dataDict, "BuildingLevel");
                // A returned BuildingLevel of 0 clears the land's Building and sets its status to
                // Destroy; this happens after the notify timer has been reset.
                if (buildingLevel == 0)
                {
                    TerritoryData territoryData = DM.Inst.UserInfoData.CurrTerritoryData;
                    TerritoryData.LandData landData = territoryData.GetLandData(m_LandID);
                    landData.Building = null;
                    landData.BuildingStatus = GLEnum.BuildingStatus.Destroy;
                }

                // Message
                GL.Inst.ShowInstantMessage(string.Format(GL.Inst.LocalStringMgr.GetMessageString(
                    GLEnum.MessageStringType.BuildingCancelComplete), m_buildingName));
            }

            m_CallBack(CBData);
        }
    }
}
