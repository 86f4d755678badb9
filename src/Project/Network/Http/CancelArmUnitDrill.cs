/*
 * Cancels the army unit drill for one unit type as protocol 1234. Only UnitType is sent, and
 * m_StartTime and m_ReqTime are kept for the response. When CancelResCode is zero, the handler
 * resets the drill's notify timer, marks territory buildings as changed and shows a cancel message
 * with the unit's name. The cancel data is extracted from the response before the result code is
 * checked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;



namespace Project.Network.Http
{
    /// <summary>
    /// 유닛 훈련 취소
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/CancelArmUnitDrill")]
    public class CancelArmUnitDrill : ProtocolBase
    {
        public int m_UnitType;
        /// <summary>
        /// Not sent to the server; used only as an argument to ResetNotifyTimer after a successful
        /// cancel.
        /// </summary>
        public DateTime m_StartTime;
        public long m_ReqTime;

        public CancelArmUnitDrill()
        {
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            m_HeaderID = 1234;
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            RootDict.Add("UnitType", m_UnitType);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            CancelArmUnitDrillCBData CBData = new CancelArmUnitDrillCBData();
            CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
            CBData.CancelResCode = JsonUtil.GetIntValue(dataDict, "CancelResCode");

            DM.TerritoryDataExtractor.ExtractCancelArmUnitDrillData(m_UnitType, dataDict);

            if (CBData.CancelResCode == 0)
            {
                DM.TerritoryDataExtractor.ResetNotifyTimer(GLEnum.CompleteType.ArmUnitDrill, m_UnitType, m_StartTime, m_ReqTime, dataDict);
                DM.TerritoryDataExtractor.TerritoryBuildingStatusChanged();

                // Message
                ArmUnitData armUnitData = DM.Inst.GetArmUnitData(m_UnitType);
                // The localized message template gets armUnitData.Name as its first format
                // argument.
                GL.Inst.ShowInstantMessage(string.Format(GL.Inst.LocalStringMgr.GetMessageString(
                    GLEnum.MessageStringType.ArmUnitDrillCancelComplete), armUnitData.Name));
            }

            m_CallBack(CBData);
        }
    }
}
