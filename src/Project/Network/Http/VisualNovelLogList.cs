/*
 * Sends the request for one visual novel's log and hands the reply to VNDataMgr. ProtocolBase
 * builds the packet from MakeSendingPacket and calls ProcessResponse only for a reply whose
 * ResCode is 0, so the log is stored only on success.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The scenes of a visual novel the user has already played; VNDataMgr keeps them as the
    /// current visual novel's log.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/VisualNovelLogList")]
    public class VisualNovelLogList : ProtocolBase
    {
        /// <summary>
        /// Must be set before the request goes out; the same value keys the log when the reply
        /// arrives.
        /// </summary>
        public int m_VisualNovelID;

        public VisualNovelLogList()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            // Set here because ProtocolBase logs m_HeaderID if the reply cannot be read.
            m_HeaderID = 1710;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("VisualNovelID", m_VisualNovelID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            VisualNovelLogListCBData CBData = new VisualNovelLogListCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            DM.Inst.VNDataMgr.ExtractVisualNovelLogList(m_VisualNovelID, dataDict);
            m_CallBack(CBData);
        }
    }
}
