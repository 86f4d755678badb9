using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Project.Network.Http
{
    /// <summary>
    /// Looks a kingdom up by its address. On AddrResCode 0 the reply is the kingdom (header and
    /// land list, as KingdomDataSerializer reads it), saved as that kingdom's info file for the kingdom map.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/KingdomAddrInfo")]
    public class KingdomAddrInfo : ProtocolBase
    {
        public int m_WorldAddress;
        public long m_KingdomAddress;

        public KingdomAddrInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1603;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("WorldAddress", m_WorldAddress);
            RootDict.Add("KingdomAddress", m_KingdomAddress);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            KingdomAddrInfoCBData CBData = new KingdomAddrInfoCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.AddrResCode = JsonUtil.GetIntValue(dataDict, "AddrResCode");

            if (CBData.AddrResCode == KingdomAddrInfoCBData.ADDRRES_SUCCESS)
            {
                DM.Inst.SaveKingdomInfoDataToFile(JsonUtil.GetLongValue(dataDict, "KingdomID"),
                    Encoding.UTF8.GetBytes(JsonUtil.Serialize(dataDict)));
            }

            m_CallBack(CBData);
        }
    }
}
