/*
 * Refreshes the current territory's heroes: the request holds only the protocol id, and the reply
 * is handed whole to ExtractTerritoryHeroList before the ResCode reaches m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The heroes of the current territory.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/TerritoryHeroList")]
    public class TerritoryHeroList : ProtocolBase
    {
        public TerritoryHeroList()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1253;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            // Runs before the callback, so the callback already sees the new hero list;
            // TerritoryInfo uses the same extractor.
            DM.TerritoryDataExtractor.ExtractTerritoryHeroList(dataDict);
            m_CallBack(CBData);
        }
    }
}
