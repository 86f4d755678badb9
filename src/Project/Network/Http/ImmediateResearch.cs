/*
 * Sends header 1221 with a tech type. On ResearchResult.OK it applies the reply in a fixed order:
 * research data, diamond count, the research notify timer, then the building-status change.
 * m_StartTime and m_ReqTime stay on the client and only feed ResetNotifyTimer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Finishes a research at once for diamonds.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/ImmediateResearch")]
    public class ImmediateResearch : ProtocolBase
    {
        /// <summary>
        /// Sent as TechType and reused in ProcessResponse to pick the tech whose data and timer are
        /// updated.
        /// </summary>
        public int m_TechType;
        /// <summary>
        /// Not sent; they reset the local notify timer.
        /// </summary>
        public DateTime m_StartTime;
        public long m_ReqTime;

        public ImmediateResearch()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1221;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("TechType", m_TechType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            ImmediateResearchCBData CBData = new ImmediateResearchCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.ResearchResCode = (ImmediateResearchCBData.ResearchResult)JsonUtil.GetIntValue(dataDict, "ResearchResCode");

            // Any other result skips every local update, so diamonds, research data and timers
            // keep their old values.
            if (CBData.ResearchResCode == ImmediateResearchCBData.ResearchResult.OK)
            {
                DM.TerritoryDataExtractor.ExtractTechResearchData(m_TechType, dataDict);
                DM.Inst.UserInfoData.ExtractDiaCount(dataDict);
                DM.TerritoryDataExtractor.ResetNotifyTimer(GLEnum.CompleteType.Research, m_TechType, m_StartTime, m_ReqTime, dataDict);
                // Called last, after the research data, diamond count and timer have been written.
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();
            }

            m_CallBack(CBData);
        }
    }
}
