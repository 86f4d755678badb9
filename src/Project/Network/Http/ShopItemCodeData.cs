/*
 * Hooks the shop item table into CTProtocolBase: the load flag, the read and save of the stored
 * bytes, and the JSON extraction all go to DM and its CodeDataExtractor.
 */
using UnityEngine;

namespace Project.Network.Http
{
    [AddComponentMenu("Project/Network/Http/Protocol/ShopItemCodeData")]
    public class ShopItemCodeData : CTProtocolBase
    {
        public ShopItemCodeData()
        {
            // Code-data requests set their id in the constructor, not when the packet is built.
            m_HeaderID = 1107;
        }

        protected override bool IsLoadCodeData
        {
            get{
                return DM.CodeDataExtractor.IsShopItemDataLoad;
            }
        }

        protected override byte[] ReadCodeData()
        {
            return DM.Inst.ReadShopItemCodeData();
        }

        protected override void SaveCodeData(byte[] codeData)
        {
            DM.Inst.SaveShopItemCodeData(codeData);
        }

        protected override void ExtractCodeData(string jsonStr)
        {
            DM.CodeDataExtractor.ExtractShopItemData(jsonStr);
        }
    }
}
