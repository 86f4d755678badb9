using UnityEngine;
using System.Collections.Generic;

namespace Project.Network.Http
{
	/// <summary>
	/// The request of the commands that have no protocol class of their own: the arguments go as
	/// packet keys, and the callback gets the reply's header.
	/// </summary>
	[AddComponentMenu("Project/Network/Http/Protocol/CommonRequest")]
	public class CommonRequest : ProtocolBase
	{
		public Dictionary<string, object> m_Args = new Dictionary<string, object>();
		/// <summary>
		/// Another server than the game server (the config and desc loaders), or null.
		/// </summary>
		public string m_Url;

		public CommonRequest(int headerID)
		{
			m_HeaderID = headerID;
		}

		public override string RequestUrl
		{
			get { return string.IsNullOrEmpty(m_Url) ? base.RequestUrl : m_Url; }
		}

		protected override Dictionary<string, object> MakeSendingPacket()
		{
			Dictionary<string, object> RootDict = new Dictionary<string, object>(m_Args);
			RootDict.Add(PROTOCOLID_KEYSTRING, m_HeaderID);
			return RootDict;
		}

		protected override void ProcessResponse(Dictionary<string, object> dataDict)
		{
			CommonCBData CBData = new CommonCBData();
			CBData.ResCode = JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			m_CallBack(CBData);
		}
	}
}
