/*
 * Asks the server to start researching one tech type. The request carries the protocol id and
 * m_TechType; the reply's ResCode, research result and KingdomSettleMaxCount go into a
 * StartTechResearchCBData, and when the result is OK or an existing research, the territory's
 * research and resource data, notify timer and building status are updated before m_CallBack runs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Starts a research.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/StartTechResearch")]
    public class StartTechResearch : ProtocolBase
    {
        /// <summary>
        /// Set before sending; it is also the key under which the reply's research record and
        /// notify timer are stored.
        /// </summary>
        public int m_TechType;

        public StartTechResearch()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1220;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("TechType", m_TechType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            StartTechResearchCBData CBData = new StartTechResearchCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            // The integer is cast straight to ResearchResult, so the enum values must match the
            // server's codes.
            CBData.ResearchResCode = (StartTechResearchCBData.ResearchResult)JsonUtil.GetIntValue(dataDict, "ResearchResCode");
            CBData.KingdomSettleMaxCount = JsonUtil.GetIntValue(dataDict, "KingdomSettleMaxCount");

            // The caller reads the research record again on OK and on an already existing research.
            if (CBData.ResearchResCode == StartTechResearchCBData.ResearchResult.OK
                || CBData.ResearchResCode == StartTechResearchCBData.ResearchResult.FAI_ALREADY_EXIST_TECH)
            {
                DM.TerritoryDataExtractor.ExtractTechResearchData(m_TechType, dataDict);
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
                DM.TerritoryDataExtractor.SetNotifyTimer(GLEnum.CompleteType.Research, m_TechType);
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();
            }

            m_CallBack(CBData);
        }
    }
}
