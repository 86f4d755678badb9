/*
 * Requests the bundle info code data with protocol 1108. It overrides CTProtocolBase hooks so that
 * the bytes are read and saved through DM, and the JSON is extracted together with the network
 * manager's bundle URL and maximum size.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/BundleInfoCodeData")]
    public class BundleInfoCodeData : CTProtocolBase
    {
        public BundleInfoCodeData()
        {
            m_HeaderID = 1108;
        }

        /// <summary>
        /// Always false, so this protocol never reports its data as already loaded, unlike
        /// BuildingCodeData, which asks DM.CodeDataExtractor.
        /// </summary>
        protected override bool IsLoadCodeData
        {
            get{
                return false;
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
            return DM.Inst.ReadBundleInfoCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveBundleInfoCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractBundleInfoData(m_NetworkMgr.BundleUrl, m_NetworkMgr.BundleMaxSize, jsonStr);            
        }
    }
}
