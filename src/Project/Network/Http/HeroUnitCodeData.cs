/*
 * Ties header 1102 to the hero unit code table: the overrides report whether it is loaded, read
 * and save its bytes through DM.Inst's hero methods, and hand its JSON text to
 * DM.CodeDataExtractor.ExtractHeroUnitData.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/HeroUnitCodeData")]
    public class HeroUnitCodeData : CTProtocolBase
    {
        public HeroUnitCodeData()
        {
            m_HeaderID = 1102;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsHeroUnitDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadHeroCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveHeroCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractHeroUnitData(jsonStr);
        }
    }
}
