/*
 * Requests the server's current time. MakeSendingPacket sends nothing but the protocol id;
 * ProcessResponse copies the reply's ResCode into a ServerTimeCBData, parses CurrServerTime with
 * TimeMgr.ParseExact and passes the result to m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The server's current time, in TimeManager.DATETIME_FORMAT.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/ServerTime")]
    public class ServerTime : ProtocolBase
    {
        public ServerTime()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            // The id is assigned here, when the packet is built, rather than in the constructor.
            m_HeaderID = 1006;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            ServerTimeCBData CBData = new ServerTimeCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.CurrServerTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "CurrServerTime"));
            m_CallBack(CBData);
        }
    }
}
