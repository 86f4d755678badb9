/*
 * Requests the building code data with protocol 1101. As overrides of CTProtocolBase, it supplies
 * the protocol ID set in the constructor, a packet that holds only that ID, and hooks that send
 * building code data to DM's read, save and extract methods.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BuildingCodeData")]
    public class BuildingCodeData : CTProtocolBase
    {
        public BuildingCodeData()
        {
            m_HeaderID = 1101;
        }

        /// <summary>
        /// Reports whether building data is already loaded, using the flag kept by
        /// DM.CodeDataExtractor.
        /// </summary>
        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsBuildingDataLoad;
            }
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadBuildingCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveBuildingCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractBuildingData(jsonStr);
        }
    }
}
