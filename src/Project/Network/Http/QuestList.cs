/*
 * Sends header 1700 and rebuilds the user's quest list. Existing quests are cleared, then one
 * UserQuestData is made per reply entry, linked back to UserInfoData and added. The list-updated
 * callback is then raised once, before the request's own callback.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The user's quest list; it replaces the quests in UserInfoData.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/QuestList")]
    public class QuestList : ProtocolBase
    {
        public QuestList()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1700;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            QuestListCBData CBData = new QuestListCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            UserInfoData userInfoData = DM.Inst.UserInfoData;
            // Clearing first makes the reply the whole list: a quest missing from it is dropped
            // locally, and an empty list leaves no quests.
            userInfoData.ClearUserQuestData();
            foreach (Dictionary<string, object> jQuest in JsonUtil.GetListValue(dataDict, "QuestList"))
            {
                UserQuestData userQuestData = new UserQuestData();
                // The quest definition comes from code data held by DM.Inst, looked up by QuestID,
                // not from the reply.
                userQuestData.QuestData = DM.Inst.GetQuestData(JsonUtil.GetIntValue(jQuest, "QuestID"));
                userQuestData.MissionID = JsonUtil.GetIntValue(jQuest, "MissionID");
                userQuestData.ProgressType = (GLEnum.QuestProgressType)JsonUtil.GetIntValue(jQuest, "ProgressType");
                userQuestData.UserInfoData = userInfoData;
                userQuestData.OrderedID = JsonUtil.GetLongValue(jQuest, "OrderedID");
                // TimeMgr.ParseExact parses the start time string, so the string must match the
                // format that method expects.
                userQuestData.MissionStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jQuest, "MissionStartTime"));
                userInfoData.AddUserQuestData(userQuestData);
            }

            // Raised once after the whole list is rebuilt, not once per quest, so listeners see
            // the complete list; a null callback is skipped.
            if (userInfoData.UserQuestListUpdatedCallBack != null)
            {
                userInfoData.UserQuestListUpdatedCallBack();
            }

            m_CallBack(CBData);
        }
    }
}
