/*
 * Sends a research cancel request naming the tech type and handles the reply. On OK, the reply's
 * research and resource data are extracted. The research notify timer is then reset from the start
 * and required times kept on the request, the building status change is raised, and an instant
 * message naming the tech is shown. The callback gets the result whether or not the cancel
 * succeeded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Cancels a research.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/CancelTechResearch")]
    public class CancelTechResearch : ProtocolBase
    {
        public int m_TechType;
        /// <summary>
        /// Not sent; they reset the local notify timer.
        /// </summary>
        public DateTime m_StartTime;
        public long m_ReqTime;

        public CancelTechResearch()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            // Unlike the code data requests, the header ID is set here when the packet is built,
            // not in the constructor.
            m_HeaderID = 1223;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("TechType", m_TechType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CancelTechResearchCBData CBData = new CancelTechResearchCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            // The reply's integer is cast straight to the enum: 0 is OK and 1 is
            // FAIL_NO_SUCH_TRAGET.
            CBData.CancelResCode = (CancelTechResearchCBData.ResearchResult)JsonUtil.GetIntValue(dataDict, "CancelResCode");

            if (CBData.CancelResCode == CancelTechResearchCBData.ResearchResult.OK)
            {
                // These updates run only on OK, so a failed cancel extracts no local data and
                // shows no message.
                DM.TerritoryDataExtractor.ExtractTechResearchData(m_TechType, dataDict);
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict);
                DM.TerritoryDataExtractor.ResetNotifyTimer(GLEnum.CompleteType.Research, m_TechType, m_StartTime, m_ReqTime, dataDict);
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();

                // Message
                GL.Inst.ShowInstantMessage(string.Format(GL.Inst.LocalStringMgr.GetMessageString(
                    GLEnum.MessageStringType.ResearchCancelComplete), DM.Inst.GetTechData(m_TechType).Name));
            }

            // Called after any local updates, so a callback that reads territory data sees the
            // refreshed values.
            m_CallBack(CBData);
        }
    }
}
