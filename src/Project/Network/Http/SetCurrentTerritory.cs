/*
 * Sends the chosen territory id to the server and, on reply, points the user's CurrTerritoryData
 * at a record for that id before handing the ResCode to m_CallBack; a newly made record gets only
 * its id and its links to the user and manage data here.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Makes another territory of the user the current one. GL then asks TerritoryInfo to fill it.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/SetCurrentTerritory")]
    public class SetCurrentTerritory : ProtocolBase
    {
        /// <summary>
        /// Sent to the server and compared again in ProcessResponse.
        /// </summary>
        public long m_TerritoryID;

        public SetCurrentTerritory()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1202;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("TerritoryID", m_TerritoryID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            UserInfoData userInfoData = DM.Inst.UserInfoData;
            // A new record is made only when there is none or its id differs, e.g. current 5 and
            // requested 7; asking for the territory that is already current keeps its loaded data.
            if (userInfoData.CurrTerritoryData == null || userInfoData.CurrTerritoryData.TerritoryID != m_TerritoryID)
            {
                TerritoryData territoryData = new TerritoryData();
                territoryData.UserInfoData = userInfoData;
                territoryData.ManageInfoData = DM.Inst.ManageData;
                territoryData.TerritoryID = m_TerritoryID;
                userInfoData.CurrTerritoryData = territoryData;
            }

            m_CallBack(CBData);
        }
    }
}
