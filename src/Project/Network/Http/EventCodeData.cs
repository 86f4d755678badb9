/*
 * Ties header 1113 to the event code table: the overrides report whether it is loaded, read and
 * save its bytes through DM.Inst, and hand its JSON text to DM.CodeDataExtractor.ExtractEventData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/EventCodeData")]
    public class EventCodeData : CTProtocolBase
    {
        public EventCodeData()
        {
            m_HeaderID = 1113;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsEventDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadEventCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveEventCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractEventData(jsonStr);
        }
    }
}
