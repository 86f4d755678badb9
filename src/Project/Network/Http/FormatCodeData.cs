/*
 * Ties header 1112 to the format code table: the overrides report whether it is loaded, read and
 * save its bytes through DM.Inst, and hand its JSON text to
 * DM.CodeDataExtractor.ExtractFormatData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/FormatCodeData")]
    public class FormatCodeData : CTProtocolBase
    {
        public FormatCodeData()
        {
            m_HeaderID = 1112;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsFormatDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadFormatCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveFormatCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractFormatData(jsonStr);
        }
    }
}
