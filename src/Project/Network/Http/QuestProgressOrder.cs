/*
 * Sends header 1703 with a quest's OrderedID and the chosen QuestProgressType as an int. On
 * QUEST_ORDER_SUCCESS it copies the reply's ProgressType and MissionStartTime onto the local
 * quest, updates resources, and raises UserQuestDataUpdatedCallBack before the request's own
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Chooses how a quest goes on (order, abandon, ...).
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/QuestProgressOrder")]
    public class QuestProgressOrder : ProtocolBase
    {
        public long m_OrderedID;
        /// <summary>
        /// Only sent; the local quest takes its ProgressType from the reply, not from this field.
        /// </summary>
        public GLEnum.QuestProgressType m_ProgressType;

        public QuestProgressOrder()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1703;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("OrderedID", m_OrderedID);
            RootDict.Add("ProgressType", (int)m_ProgressType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            QuestProgressOrderCBData CBData = new QuestProgressOrderCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.QuestResCode = JsonUtil.GetIntValue(dataDict, "QuestResCode");
            // Read before the result check, so the callback gets the reply's type on any
            // QuestResCode.
            CBData.ProgressType = (GLEnum.QuestProgressType)JsonUtil.GetIntValue(dataDict, "ProgressType");

            if (CBData.QuestResCode == QuestProgressOrderCBData.QUEST_ORDER_SUCCESS)
            {
                UserInfoData userInfoData = DM.Inst.UserInfoData;
                UserQuestData userQuestData = userInfoData.GetUserQuestData(m_OrderedID);
                if (userQuestData != null)
                {
                    // Taken from the reply rather than from m_ProgressType, so the local quest
                    // follows what the server applied.
                    userQuestData.ProgressType = CBData.ProgressType;
                    // Every successful order resets the start time from the reply's string, parsed
                    // by TimeMgr.ParseExact.
                    userQuestData.MissionStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "MissionStartTime"));
                }
                // Applied even when the quest is not in the local list, and before listeners are
                // told.
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict);

                if (userInfoData.UserQuestDataUpdatedCallBack != null)
                {
                    userInfoData.UserQuestDataUpdatedCallBack();
                }
            }

            m_CallBack(CBData);
        }
    }
}
