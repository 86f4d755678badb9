/*
 * Sends header 1955 with a log ID and a keep flag, then passes the whole reply, the log ID and
 * m_Result to DM.BattleLogDataExtractor before calling back. There is no per-command result code,
 * so every reply with ResCode 0 is extracted.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Reads a battle log of a message; the reply is the log, which becomes DM.BattleLogInfoData.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/MessageBattleLogInfo")]
    public class MessageBattleLogInfo : ProtocolBase
    {
        public long m_LogID;
        public int m_MessageKeepFlag;
        /// <summary>
        /// Not sent; the caller sets it before sending, and it goes to the extractor along with the
        /// reply.
        /// </summary>
        public GLEnum.BattleResultType m_Result;

        public MessageBattleLogInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1955;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("LogID", m_LogID);
            RootDict.Add("MessageKeepFlag", m_MessageKeepFlag);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            MessageBattleLogInfoCBData CBData = new MessageBattleLogInfoCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            // Runs before the callback, so the extracted log is already in place when the caller
            // is called.
            DM.BattleLogDataExtractor.ExtractBattleLogInfoData(m_LogID, m_Result, dataDict);

            m_CallBack(CBData);
        }
    }
}
