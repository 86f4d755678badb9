/*
 * Sends header 2302 with a nickname and, when the reply's InfoResCode equals USER_INFO_SUCCESS,
 * builds a ChattingUserData from the reply's flat keys before calling back. ProcessResponse runs
 * only for a reply whose ResCode is 0 (see ProtocolBase.ProcessReply), so a refused request
 * reaches the callback with chattingUserData unset.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Looks a chatting user up by nickname. On InfoResCode USER_INFO_SUCCESS the reply holds the
    /// user's chat profile.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/ChatUserInfo")]
    public class ChatUserInfo : ProtocolBase
    {
        /// <summary>
        /// Set by the caller before sending; it goes out unchanged under the NickName key.
        /// </summary>
        public string m_NickName;

        public ChatUserInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 2302;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("NickName", m_NickName);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            ChatUserInfoCBData CBData = new ChatUserInfoCBData();
            // The wrapped callback from Init rereads ResCode and the rest of the header from the
            // reply, so this value is replaced before the caller sees it.
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.InfoResCode = JsonUtil.GetIntValue(dataDict, "InfoResCode");

            // On any other InfoResCode chattingUserData stays null, so a caller must check
            // InfoResCode before reading it.
            if (CBData.InfoResCode == ChatUserInfoCBData.USER_INFO_SUCCESS)
            {
                CBData.chattingUserData = new ChattingUserData();
                CBData.chattingUserData.UserID = JsonUtil.GetLongValue(dataDict, "UserID");
                CBData.chattingUserData.UserNickName = JsonUtil.GetStringValue(dataDict, "UserNickName");
                CBData.chattingUserData.GuildID = JsonUtil.GetLongValue(dataDict, "GuildID");
                CBData.chattingUserData.FamilyState = JsonUtil.GetIntValue(dataDict, "FamilyState");
                // The reply's int is cast straight to the enum; a value outside KingdomType is not
                // rejected here.
                CBData.chattingUserData.KingdomType = (GLEnum.KingdomType)JsonUtil.GetIntValue(dataDict, "KingdomType");
            }

            m_CallBack(CBData);
        }
    }
}
