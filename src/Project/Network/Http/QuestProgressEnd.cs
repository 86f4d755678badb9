/*
 * Sends header 1704 with a quest's OrderedID. On QUEST_END_SUCCESS it marks the local quest
 * Finish, applies the reply's diamond and resource counts, and raises UserQuestDataUpdatedCallBack
 * before calling back. HiredLogID is read whatever the result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// Ends a quest and takes its reward.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/QuestProgressEnd")]
    public class QuestProgressEnd : ProtocolBase
    {
        /// <summary>
        /// Used twice: sent as OrderedID, then looked up again in the local quest list when the
        /// reply arrives.
        /// </summary>
        public long m_OrderedID;

        public QuestProgressEnd()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1704;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("OrderedID", m_OrderedID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            QuestProgressEndCBData CBData = new QuestProgressEndCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.QuestResCode = JsonUtil.GetIntValue(dataDict, "QuestResCode");
            // Read before the success check, so it is filled even when the end fails.
            CBData.HiredLogID = JsonUtil.GetLongValue(dataDict, "HiredLogID");

            if (CBData.QuestResCode == QuestProgressEndCBData.QUEST_END_SUCCESS)
            {
                UserInfoData userInfoData = DM.Inst.UserInfoData;
                UserQuestData userQuestData = userInfoData.GetUserQuestData(m_OrderedID);
                // A quest missing from the local list is skipped, but the rewards below are still
                // applied.
                if (userQuestData != null)
                {
                    userQuestData.ProgressType = GLEnum.QuestProgressType.Finish;
                }
                // The rewards
                userInfoData.ExtractDiaCount(dataDict);
                DM.TerritoryDataExtractor.ExtractResourceData(dataDict);

                // Raised even when no local quest was found, after diamonds and resources are
                // updated.
                if (userInfoData.UserQuestDataUpdatedCallBack != null)
                {
                    userInfoData.UserQuestDataUpdatedCallBack();
                }
            }

            m_CallBack(CBData);
        }
    }
}
