/*
 * Reads the player's own profile: the request is only the protocol id, and the reply's user id,
 * nickname, primary territory id and trade goods storage bonus are written onto DM's UserInfoData,
 * whose own extractors read diamonds and VIP points, before m_CallBack gets the ResCode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Fills the player's own user info from the server: id, nickname, primary territory, trade goods
    /// storage bonus, diamonds and VIP points.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/UserInfo")]
    public class UserInfo : ProtocolBase
    {
        public UserInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1008;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            UserInfoData userInfoData = DM.Inst.UserInfoData;
            userInfoData.UserID = JsonUtil.GetLongValue(dataDict, "UserID");
            userInfoData.NickName = JsonUtil.GetStringValue(dataDict, "NickName");
            // Only the id is stored; CurrTerritoryData is left as it is and changes through
            // SetCurrentTerritory.
            userInfoData.PrimaryTerritoryID = JsonUtil.GetLongValue(dataDict, "PrimaryTerritoryID");
            userInfoData.TradeGoodsStoragePlus = JsonUtil.GetIntValue(dataDict, "TradeGoodsStoragePlus");
            // Same diamond extraction that TerritoryInfo runs on its reply.
            userInfoData.ExtractDiaCount(dataDict);
            userInfoData.ExtractVIPPoint(dataDict);

            m_CallBack(CBData);
        }
    }
}
