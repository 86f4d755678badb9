/*
 * Sends header 1303 with a hired hero's ID. When HireLordResCode equals NTResultCode.SUCCESS, the
 * reply and that same ID go to DM.TerritoryDataExtractor.HireLordHero before the callback runs, so
 * the callback sees territory data that is already updated.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Makes a hired hero the territory's lord.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/HireLordHero")]
    public class HireLordHero : ProtocolBase
    {
        /// <summary>
        /// Kept on the object after sending, because ProcessResponse passes it to the extractor; it
        /// must not change between sending and the reply.
        /// </summary>
        public long m_HiredID;

        public HireLordHero()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1303;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("HiredID", m_HiredID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            HireLordHeroCBData CBData = new HireLordHeroCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.HireLordResCode = JsonUtil.GetIntValue(dataDict, "HireLordResCode");

            // Any other HireLordResCode leaves local territory data untouched, but the callback
            // still runs.
            if (CBData.HireLordResCode == NTResultCode.SUCCESS)
            {
                DM.TerritoryDataExtractor.HireLordHero(m_HiredID, dataDict);
            }

            m_CallBack(CBData);
        }
    }
}
