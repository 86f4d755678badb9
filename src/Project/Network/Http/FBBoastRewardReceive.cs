/*
 * Sends header 1923 with a boast ID and a condition value, and passes the reply's ReceiveResCode
 * to the caller. No local data is updated here, whatever the result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Receives the reward of a Facebook boast the player has shared.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/FBBoastRewardReceive")]
    public class FBBoastRewardReceive : ProtocolBase
    {
        public int m_FBBoastID;
        public long m_ConditionValue;

        public FBBoastRewardReceive()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1923;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            // The key is spelled FbBoastID, unlike the field name; keep this spelling when
            // renaming the field.
            RootDict.Add("FbBoastID", m_FBBoastID);
            RootDict.Add("ConditionValue", m_ConditionValue);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            FBBoastRewardReceiveCBData CBData = new FBBoastRewardReceiveCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            // Passed on raw; the caller must decide success from it, since ResCode is 0 whenever
            // this method runs.
            CBData.ReceiveResCode = JsonUtil.GetIntValue(dataDict, "ReceiveResCode");
            m_CallBack(CBData);
        }
    }
}
