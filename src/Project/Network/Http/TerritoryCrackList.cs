/*
 * Fetches the list of territories hit by a kingdom crack. The request is just the protocol id;
 * each reply entry is turned into a TerritoryCrackData with id, name value and parsed CrackTime,
 * and the filled list goes to m_CallBack.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The territories the last kingdom crack (earthquake) hit.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/TerritoryCrackList")]
    public class TerritoryCrackList : ProtocolBase
    {
        public TerritoryCrackList()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1209;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            TerritoryCrackListCBData CBData = new TerritoryCrackListCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            // An empty TerritoryCrackList gives the callback an empty list; entries keep the
            // server's order.
            foreach (Dictionary<string, object> jCrack in JsonUtil.GetListValue(dataDict, "TerritoryCrackList"))
            {
                TerritoryCrackListCBData.TerritoryCrackData crackData = new TerritoryCrackListCBData.TerritoryCrackData();
                crackData.TerritoryID = JsonUtil.GetLongValue(jCrack, "TerritoryID");
                crackData.TerritoryNameValue = JsonUtil.GetStringValue(jCrack, "TerritoryNameValue");
                crackData.CrackTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jCrack, "CrackTime"));
                // Adds to the list TerritoryCrackListCBData holds, which must already exist since
                // it is not created here.
                CBData.TerritoryCrackDataList.Add(crackData);
            }

            m_CallBack(CBData);
        }
    }
}
