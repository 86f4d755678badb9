/*
 * Sends header 1206 with a CompleteType as an int. For each entry in the reply's NotifyList it
 * passes the entry's variable, territory name and end-time string to
 * GL.Inst.NotifyMgr.SetActionTime under that same type. The caller gets only the header back.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    /// <summary>
    /// The running tasks of one kind (building, research, drill) in all territories; each gets its
    /// local notification.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/NotifyInfo")]
    public class NotifyInfo : ProtocolBase
    {
        /// <summary>
        /// Cast to int for the packet and reused unchanged in every SetActionTime call, so one
        /// request covers one kind of task.
        /// </summary>
        public GLEnum.CompleteType m_NotifyType;

        public NotifyInfo()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1206;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("NotifyType", (int)m_NotifyType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CommonCBData CBData = new CommonCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);

            // Entries are applied one call each, in list order; an empty list sets no timers.
            foreach (Dictionary<string, object> jNotify in JsonUtil.GetListValue(dataDict, "NotifyList"))
            {
                // The end time is passed on as the reply's string; NotifyMgr does any parsing.
                GL.Inst.NotifyMgr.SetActionTime(m_NotifyType, JsonUtil.GetIntValue(jNotify, "NotifyVariable"),
                    JsonUtil.GetStringValue(jNotify, "NotifyTerritoryNameValue"), JsonUtil.GetStringValue(jNotify, "NotifyEndTime"));
            }

            m_CallBack(CBData);
        }
    }
}
