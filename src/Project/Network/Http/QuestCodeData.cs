/*
 * Ties header 1106 to the quest code table: the overrides report whether it is loaded, read and
 * save its bytes through DM.Inst, and hand its JSON text to DM.CodeDataExtractor.ExtractQuestData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/QuestCodeData")]
    public class QuestCodeData : CTProtocolBase
    {
        public QuestCodeData()
        {
            m_HeaderID = 1106;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsQuestDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadQuestCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveQuestCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractQuestData(jsonStr);
        }
    }
}
