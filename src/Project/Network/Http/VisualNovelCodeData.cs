/*
 * Supplies CTProtocolBase with the visual novel table's hooks: the loaded flag from
 * CodeDataExtractor, the stored bytes read and saved through DM, and JSON extraction by
 * CodeDataExtractor.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/VisualNovelCodeData")]
    public class VisualNovelCodeData : CTProtocolBase
    {
        public VisualNovelCodeData()
        {
            m_HeaderID = 1105;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsVisualNovelDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadVisualNovelCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveVisualNovelCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            // The JSON string is passed through unchanged; parsing happens in
            // ExtractVisualNovelData.
            DM.CodeDataExtractor.ExtractVisualNovelData(jsonStr);
        }
    }
}
