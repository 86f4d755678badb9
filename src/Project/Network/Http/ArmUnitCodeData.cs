/*
 * Specializes the code data request for the arm unit table. Its constructor fixes header ID 1103.
 * It routes the base class's loaded check, read, save and extract steps to the matching arm-unit
 * calls on DM.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/ArmUnitCodeData")]
    public class ArmUnitCodeData : CTProtocolBase
    {
        public ArmUnitCodeData()
        {
            // Set in the constructor because the base's MakeSendingPacket sends this ID as the
            // packet's only field.
            m_HeaderID = 1103;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsArmUnitDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadArmUnitCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveArmUnitCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractArmUnitData(jsonStr);
        }
    }
}
