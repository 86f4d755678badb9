/*
 * Connects the VIP info table to CTProtocolBase: whether it is loaded, reading and saving its
 * stored bytes, and extracting it from JSON are each forwarded to the matching VIP info member of
 * DM or CodeDataExtractor.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/VIPInfoCodeData")]
    public class VIPInfoCodeData : CTProtocolBase
    {
        public VIPInfoCodeData()
        {
            // The id is set once here, in the constructor.
            m_HeaderID = 1110;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsVIPInfoDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadVIPInfoCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveVIPInfoCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractVIPInfoData(jsonStr);
        }
    }
}
