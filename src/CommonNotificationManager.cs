using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Local notifications shared by the device managers. One alert is kept per CompleteType, the
/// earliest still pending; ConfigData stores its number and end time.
/// </summary>
public abstract class CommonNotificationManager : MonoBehaviour, INotificationManager
{
	protected ConfigData m_ConfigData;
	protected bool m_IsNotifyEnable;
	protected int m_CompleteTypeCount;
	protected Queue<GLEnum.CompleteType> m_NotifyQueue = new Queue<GLEnum.CompleteType>();

	#region INotificationManager implements

	public abstract bool IsNotifySupport { get; }
	public abstract bool IsSoundSupport { get; }
	public abstract bool IsVibrateSupport { get; }

	public void Init()
	{
		m_ConfigData = DM.Inst.ConfigData;
		m_CompleteTypeCount = (int)GLEnum.CompleteType.Count;
		m_IsNotifyEnable = m_ConfigData.NotifyAlarmOn;
	}

	public virtual void InitNotifyData()
	{
		m_IsNotifyEnable = m_ConfigData.NotifyAlarmOn;
		m_NotifyQueue.Clear();
	}

	public virtual void ClearNotifyData()
	{
		m_NotifyQueue.Clear();
	}

	public abstract void UpdateNotifySetting();

	public void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, DateTime startTime, long reqTime)
	{
		TimeManager timeMgr = GL.Inst.TimeMgr;
		SetActionTime(type, notifyVariable, territoryName, timeMgr.DateTimeString(timeMgr.GetCompleteTime(startTime, reqTime)));
	}

	public void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime)
	{
		if (m_IsNotifyEnable == false)
			return;

		TimeManager timeMgr = GL.Inst.TimeMgr;
		DateTime now = timeMgr.ServerTime;
		DateTime endDateTime = timeMgr.ParseExact(endTime);
		DateTime savedTime = timeMgr.ParseExact(m_ConfigData.GetNotifyTime(type));
		// A pending alert of this type that ends no later is kept.
		if ((savedTime > now && savedTime <= endDateTime) || endDateTime <= now)
			return;

		SendNotifyMessageData notifyData = new SendNotifyMessageData();
		notifyData.Id = GetNotifyID(type);
		notifyData.Delay = (long)(endDateTime - now).TotalSeconds;
		// Title and message strings come in pairs, in CompleteType order.
		GLEnum.MessageStringType titleType = GLEnum.MessageStringType.NotifyBuildingTitle + (int)type * 2;
		notifyData.Title = GL.Inst.LocalStringMgr.GetMessageString(titleType);
		notifyData.Message = GL.Inst.LocalStringMgr.GetMessageString(titleType + 1, territoryName);
		SendNotify(notifyData);
		m_ConfigData.SetNotifyData(type, notifyData.Id, endTime);
	}

	public void ResetActionTime(DateTime compStartTime, long compReqTime, GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime)
	{
		if (IsNotifyTime(type, compStartTime, compReqTime))
		{
			RemoveLocalNotification(type);
			SetActionTime(type, notifyVariable, territoryName, endTime);
		}
	}

	public void RemoveActionTime(GLEnum.CompleteType type, DateTime startTime, long reqTime)
	{
		if (IsNotifyTime(type, startTime, reqTime))
			RemoveLocalNotification(type);
	}

	public void EmptyNotifyData(GLEnum.CompleteType type)
	{
		RemoveLocalNotification(type);
	}

	#endregion

	protected abstract void NotifySetting();
	protected abstract void SendNotify(SendNotifyMessageData notifyData);
	protected abstract void RemoveNotify(int id);

	protected void RemoveLocalNotification(GLEnum.CompleteType type)
	{
		RemoveNotify(GetNotifyID(type));
		m_ConfigData.RemoveNotifyTime(type);
	}

	/// <summary>
	/// The NotifyInfo reply has already set that type's alert; the next queued type is asked for.
	/// </summary>
	protected void NotifyInfoCallBack(CommonCBData cbData)
	{
		if (m_NotifyQueue.Count > 0)
			GL.Inst.HttpNetMgr.NotifyInfo(m_NotifyQueue.Dequeue(), NotifyInfoCallBack);
	}

	private int GetNotifyID(GLEnum.CompleteType type)
	{
		return (int)type + 1;
	}

	// Whether the stored alert of this type is the task that started at startTime.
	private bool IsNotifyTime(GLEnum.CompleteType type, DateTime startTime, long reqTime)
	{
		TimeManager timeMgr = GL.Inst.TimeMgr;
		return timeMgr.ParseExact(m_ConfigData.GetNotifyTime(type)) == timeMgr.GetCompleteTime(startTime, reqTime);
	}
}
