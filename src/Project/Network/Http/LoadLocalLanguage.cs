/*
 * Fetches a language file from m_FileUrl instead of the game server. MakeRequestData returns null,
 * so a GET is sent, and ProcessReply is replaced so the raw bytes are not decrypted, decompressed
 * or checked for a ResCode. The decoded text is wrapped as an XMLString entry, which
 * ProcessResponse returns to the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Project.Network.Http
{
    /// <summary>
    /// Downloads a language XML file by a plain GET of its URL; the file is not a packet.
    /// </summary>
    [AddComponentMenu("Project/Network/Http/Protocol/LoadLocalLanguage")]
    public class LoadLocalLanguage : ProtocolBase
    {
        public string m_FileUrl;

        public LoadLocalLanguage()
        {
            // Set in the constructor because this class's request path never calls
            // MakeSendingPacket, the place where the other protocols set their ID.
            m_HeaderID = 1002;
        }

        public override string RequestUrl
        {
            get { return m_FileUrl; }
        }

        public override byte[] MakeRequestData()
        {
            return null;
        }

        public override void ProcessReply(byte[] replyData)
        {
            Dictionary<string, object> dataDict = new Dictionary<string, object>();
            dataDict.Add("XMLString", Encoding.UTF8.GetString(replyData).TrimStart('\uFEFF'));
            ProcessResponse(dataDict);
        }

        protected override Dictionary<string, object> MakeSendingPacket()
        {
            Dictionary<string, object> RootDict;
            RootDict = new Dictionary<string, object>();
            RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
            return RootDict;
        }

        protected override void ProcessResponse(Dictionary<string, object> dataDict)
        {
            LoadLocalLanguageCBData CBData = new LoadLocalLanguageCBData();
            // This class never sets m_ReplyDict, so the wrapped callback skips ReadHeader and
            // every header field of CBData keeps its default.
            CBData.XMLString = JsonUtil.GetStringValue(dataDict, "XMLString");
            m_CallBack(CBData);
        }
    }
}
