/*
 * Sends header 1005 with no arguments and calls back with a CommonCBData that carries only the
 * reply header. ProcessResponse runs only when the reply's ResCode is 0; any other code reaches
 * the callback through ProtocolBase.ProcessReply instead.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Checks that the session is still open; the reply is the header only.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/CheckSession")]
    public class CheckSession : ProtocolBase
    {
        public CheckSession()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1005;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            // ReadHeader in the wrapped callback overwrites this together with the message,
            // version and state fields.
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            m_CallBack(CBData);
        }
    }
}
