/*
 * Ties header 1111 to the guild code table: the overrides report whether it is loaded, read and
 * save its bytes through DM.Inst, and hand its JSON text to DM.CodeDataExtractor.ExtractGuildData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/GuildCodeData")]
    public class GuildCodeData : CTProtocolBase
    {
        public GuildCodeData()
        {
            m_HeaderID = 1111;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsGuildDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadGuildCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveGuildCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractGuildData(jsonStr);
        }
    }
}
