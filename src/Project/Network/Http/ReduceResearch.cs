/*
 * Sends header 1224 with a tech type. On ResearchResult.OK it updates the research data, diamond
 * count and research notify timer, then raises the building-status change, in that order.
 * m_StartTime and m_ReqTime never leave the client and serve only ResetNotifyTimer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Shortens a research for diamonds.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/ReduceResearch")]
    public class ReduceResearch : ProtocolBase
    {
        /// <summary>
        /// Goes out as TechType and names, in ProcessResponse, the tech whose data and timer are
        /// updated.
        /// </summary>
        public int m_TechType;
        /// <summary>
        /// Not sent; they reset the local notify timer.
        /// </summary>
        public DateTime m_StartTime;
        public long m_ReqTime;

        public ReduceResearch()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1224;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("TechType", m_TechType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            ReduceResearchCBData CBData = new ReduceResearchCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.ReduceResCode = (ReduceResearchCBData.ResearchResult)JsonUtil.GetIntValue(dataDict, "ReduceResCode");

            // Any other ReduceResCode skips the local updates, and the callback still runs.
            if (CBData.ReduceResCode == ReduceResearchCBData.ResearchResult.OK)
            {
                DM.TerritoryDataExtractor.ExtractTechResearchData(m_TechType, dataDict);
                DM.Inst.UserInfoData.ExtractDiaCount(dataDict);
                DM.TerritoryDataExtractor.ResetNotifyTimer(GLEnum.CompleteType.Research, m_TechType, m_StartTime, m_ReqTime, dataDict);
                // Called only after the three updates above have been applied.
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();
            }

            m_CallBack(CBData);
        }
    }
}
