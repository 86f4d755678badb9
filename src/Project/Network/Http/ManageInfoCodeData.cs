/*
 * Ties header 1109 to the manage info code table: the overrides report whether it is loaded, read
 * and save its bytes through DM.Inst, and hand its JSON text to
 * DM.CodeDataExtractor.ExtractManageInfoData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/ManageInfoCodeData")]
    public class ManageInfoCodeData : CTProtocolBase
    {
        public ManageInfoCodeData()
        {
            m_HeaderID = 1109;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsManageInfoDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadManageInfoCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveManageInfoCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractManageInfoData(jsonStr);
        }
    }
}
