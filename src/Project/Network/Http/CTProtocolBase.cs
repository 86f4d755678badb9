using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace Project.Network.Http
{
	/// <summary>
	/// A code data (table) request. The whole reply is the table's JSON: it is saved, then
	/// extracted. A table already loaded (unless loaded again at start-up), or saved under the
	/// current code data version, is used without asking the server.
	/// </summary>
	public abstract class CTProtocolBase : ProtocolBase
	{
		/// <summary>
		/// A start-up load: the table is read again even when already loaded.
		/// </summary>
		public bool m_IsPreLoad;

		protected abstract bool IsLoadCodeData { get; }
		protected abstract byte[] ReadCodeData();
		protected abstract void SaveCodeData(byte[] codeData);
		protected abstract void ExtractCodeData(string jsonStr);

		public override int RequestTimeout
		{
			get { return m_NetworkMgr.CodeDataRequestTimeout; }
		}

		/// <summary>
		/// The request only names the protocol.
		/// </summary>
		protected override Dictionary<string, object> MakeSendingPacket()
		{
			Dictionary<string, object> RootDict = new Dictionary<string, object>();
			RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
			return RootDict;
		}

		public override bool LoadLocalData()
		{
			if (m_IsPreLoad || !IsLoadCodeData)
			{
				byte[] codeData = ReadCodeData();
				if (codeData == null || codeData.Length == 0) return false;
				string jsonStr = Encoding.UTF8.GetString(codeData);
				// The saved reply keeps the version it came under; another version is asked again.
				if (JsonUtil.GetIntValue(JsonUtil.Deserialize(jsonStr) as Dictionary<string, object>, CODEDATAVERSION_KEYSTRING) != DM.Inst.ConfigData.CodeDataVersion) return false;
				ExtractCodeData(jsonStr);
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
