using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

namespace Project.Network.Http
{
	/// <summary>
	/// One request to the server. A subclass builds its packet in MakeSendingPacket and turns the
	/// reply into its CBData in ProcessResponse, which ends by calling m_CallBack.
	/// </summary>
	public abstract class ProtocolBase
	{
		public const string PROTOCOLID_KEYSTRING		= "ProtocolID";
		public const string CLIENTVERSION_KEYSTRING		= "ClientVersion";
		public const string CODEDATAVERSION_KEYSTRING	= "CodeDataVersion";
		public const string RESCODE_KEYSTRING			= "ResCode";
		public const string RESMESSAGE_KEYSTRING		= "ResMessage";
		public const string MARKETURL_KEYSTRING			= "MarketURL";
		public const string STATE_KEYSTRING				= "State";
		public const string STATESTARTTIME_KEYSTRING	= "StateStartTime";
		public const string STATEDURATIONTIME_KEYSTRING	= "StateDurationTime";

		protected int m_HeaderID;
		protected HttpNetworkManager m_NetworkMgr;
		protected Action<CommonCBData> m_CallBack;

		private Dictionary<string, object> m_ReplyDict;

		protected abstract Dictionary<string, object> MakeSendingPacket();
		protected abstract void ProcessResponse(Dictionary<string, object> dataDict);

		public virtual string RequestUrl
		{
			get { return m_NetworkMgr.ServerUrl; }
		}

		public virtual int RequestTimeout
		{
			get { return m_NetworkMgr.RequestTimeout; }
		}

		/// <summary>
		/// The caller's callback runs once, with the reply header filled in the CBData.
		/// </summary>
		public void Init(HttpNetworkManager networkMgr, Action<CommonCBData> callBack)
		{
			m_NetworkMgr = networkMgr;
			m_CallBack = (cbData) =>
			{
				Action<CommonCBData> runCallBack = callBack;
				callBack = null;
				if (runCallBack == null) return;
				if (m_ReplyDict != null) ReadHeader(cbData, m_ReplyDict);
				runCallBack(cbData);
			};
		}

		/// <summary>
		/// True when the request is answered without the server (see CTProtocolBase).
		/// </summary>
		public virtual bool LoadLocalData()
		{
			return false;
		}

		/// <summary>
		/// JSON, then CompressData, then EncryptData. Null sends a GET.
		/// </summary>
		public virtual byte[] MakeRequestData()
		{
			Dictionary<string, object> packet = MakeSendingPacket();
			packet[CLIENTVERSION_KEYSTRING] = GL.Inst.ClientVersion;
			packet[CODEDATAVERSION_KEYSTRING] = DM.Inst.ConfigData.CodeDataVersion;
			return m_NetworkMgr.EncryptData(m_NetworkMgr.CompressData(Encoding.UTF8.GetBytes(JsonUtil.Serialize(packet))));
		}

		/// <summary>
		/// The reply read back the inverse way. A ResCode other than 0 skips ProcessResponse and
		/// calls back with the header only.
		/// </summary>
		public virtual void ProcessReply(byte[] replyData)
		{
			try
			{
				m_ReplyDict = JsonUtil.Deserialize(Encoding.UTF8.GetString(m_NetworkMgr.DecompressData(m_NetworkMgr.DecryptData(replyData)))) as Dictionary<string, object>;
			}
			catch (Exception e)
			{
				GL.Inst.DebugLogWarning("ProtocolBase::ProcessReply " + m_HeaderID + " : " + e.Message);
			}

			if (m_ReplyDict == null)
				ProcessNetworkError(false);
			else if (JsonUtil.GetIntValue(m_ReplyDict, RESCODE_KEYSTRING) == 0)
				ProcessResponse(m_ReplyDict);
			else
			{
				// The saved code tables are of a refused version: none is read again.
				if (JsonUtil.GetIntValue(m_ReplyDict, RESCODE_KEYSTRING) == (int)ResError.INVALID_COMMON_TABLE_VERSION)
					DM.Inst.ConfigData.CodeDataVersion = ConfigData.CODEDATA_VERSION_NONE;
				m_CallBack(new CommonCBData());
			}
		}

		/// <summary>
		/// No reply (transport failure or timeout): the callback gets ResError.NETWORK_ERROR.
		/// </summary>
		public void ProcessNetworkError(bool isTimeout)
		{
			CommonCBData cbData = new CommonCBData();
			cbData.ResCode = (int)ResError.NETWORK_ERROR;
			cbData.ResMessage = GL.Inst.LocalStringMgr.GetMessageString(isTimeout ?
				GLEnum.MessageStringType.NTMSG_ErrorTimeout : GLEnum.MessageStringType.NTMSG_ErrorNetwork);
			m_CallBack(cbData);
		}

		private static void ReadHeader(CommonCBData cbData, Dictionary<string, object> dataDict)
		{
			cbData.ResCode				= JsonUtil.GetIntValue(dataDict, RESCODE_KEYSTRING);
			cbData.ResMessage			= JsonUtil.GetStringValue(dataDict, RESMESSAGE_KEYSTRING);
			cbData.ClientVersion		= JsonUtil.GetStringValue(dataDict, CLIENTVERSION_KEYSTRING);
			cbData.MarketURL			= JsonUtil.GetStringValue(dataDict, MARKETURL_KEYSTRING);
			cbData.CodeDataVersion		= JsonUtil.GetIntValue(dataDict, CODEDATAVERSION_KEYSTRING);
			cbData.State				= (GLEnum.CommonState)JsonUtil.GetIntValue(dataDict, STATE_KEYSTRING);
			cbData.StateStartTime		= JsonUtil.GetStringValue(dataDict, STATESTARTTIME_KEYSTRING);
			cbData.StateDurationTime	= JsonUtil.GetLongValue(dataDict, STATEDURATIONTIME_KEYSTRING);
		}
	}
}
