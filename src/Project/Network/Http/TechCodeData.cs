/*
 * Binds the tech table to CTProtocolBase, routing its loaded flag, stored-byte read and save, and
 * JSON extraction to the tech members of DM and CodeDataExtractor.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/TechCodeData")]
    public class TechCodeData : CTProtocolBase
    {
        public TechCodeData()
        {
            m_HeaderID = 1104;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsTechDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadTechCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveTechCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            // Receives the table as a JSON string and leaves parsing to CodeDataExtractor.
            DM.CodeDataExtractor.ExtractTechData(jsonStr);
        }
    }
}
