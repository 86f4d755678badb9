using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Project.Network.Http
{
	/// <summary>
	/// A code data (table) request. The whole reply is the table's JSON: it is saved, then
	/// extracted. A table already loaded, or saved under the current code data version, is used
	/// without asking the server.
	/// </summary>
	public abstract class CTProtocolBase : ProtocolBase
	{
		protected abstract bool IsLoadCodeData { get; }
		protected abstract byte[] ReadCodeData();
		protected abstract void SaveCodeData(byte[] codeData);
		protected abstract void ExtractCodeData(string jsonStr);

		public override int RequestTimeout
		{
			get { return m_NetworkMgr.CodeDataRequestTimeout; }
		}

		public override bool LoadLocalData()
		{
			if (!IsLoadCodeData)
			{
				if (DM.Inst.ConfigData.CodeDataVersion == ConfigData.CODEDATA_VERSION_NONE) return false;
				byte[] codeData = ReadCodeData();
				if (codeData == null || codeData.Length == 0) return false;
				ExtractCodeData(Encoding.UTF8.GetString(codeData));
			}
			m_CallBack(new CommonCBData());
			return true;
		}

		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			string jsonStr = JsonUtil.Serialize(dataDict);
			SaveCodeData(Encoding.UTF8.GetBytes(jsonStr));
			ExtractCodeData(jsonStr);
			DM.Inst.ConfigData.CodeDataVersion = JsonUtil.GetIntValue(dataDict, CODEDATAVERSION_KEYSTRING);

			CommonCBData CBData = new CommonCBData();
			CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			m_CallBack(CBData);
		}
	}
}
