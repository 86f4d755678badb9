/*
 * Adapts the shared notification manager to Android by forwarding sound and vibrate settings,
 * scheduling, cancelling and the app's active state to AndroidLocalNotification.
 * UpdateNotifySetting reads the alarm flag and clears every pending notification. When the flag is
 * on, it queues three completion types and asks the server about the first one.
 */
using UnityEngine;

public class AndroidNotificationManager : CommonNotificationManager
{
	protected override void NotifySetting()
	{
		AndroidLocalNotification.NotificationSetting(m_ConfigData.NotifySoundOn, m_ConfigData.NotifyVibrateOn);
	}
	
	public override void ClearNotifyData()
	{
		base.ClearNotifyData();
		// Cancels one notification for each CompleteType value, casting index 0 up to
		// m_CompleteTypeCount - 1 to the enum.
		for (int index = 0; index < m_CompleteTypeCount; ++index)
		{
			GLEnum.CompleteType completeType = (GLEnum.CompleteType)index;
			
			RemoveLocalNotification(completeType);
		}
	}
	
	public override void UpdateNotifySetting()
	{
		// Sets both the local and the field from the alarm flag in one expression.
		bool isActive = m_IsNotifyEnable = m_ConfigData.NotifyAlarmOn;
		// Runs before the flag check, so turning alarms off still cancels what was scheduled.
		ClearNotifyData();
		
		if (isActive == true)
		{
			NotifySetting();
			
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.Building);
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.Research);
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.ArmUnitDrill);
			// Only the Building entry is sent here, and Research and ArmUnitDrill stay in
			// m_NotifyQueue.
			GL.Inst.HttpNetMgr.NotifyInfo(m_NotifyQueue.Dequeue(), NotifyInfoCallBack);
		}
	}
	
	public override void InitNotifyData()
	{
		base.InitNotifyData();
		AndroidLocalNotification.SetAppActive(true);
	}
	
	public override bool IsNotifySupport
	{
		// Reports support only when the Android SDK version is 11 or higher.
		get { return GL.Inst.GetAndroidSDKVer() >= 11; }
	}
	
	public override bool IsSoundSupport
	{
		get { return true; }
	}
	
	public override bool IsVibrateSupport
	{
		get { return true; }
	}
	
	protected override void SendNotify(SendNotifyMessageData notifyData)
	{
		AndroidLocalNotification.SendNotification(notifyData.Id, notifyData.Delay, notifyData.Title, notifyData.Message);
	}
	
	protected override void RemoveNotify(int id)
	{
		AndroidLocalNotification.CancelNotification(id);
	}
	
	private void OnApplicationPause(bool pauseStatus)
	{
		// A pause marks the app inactive, and resuming marks it active again.
		AndroidLocalNotification.SetAppActive(!pauseStatus);
	}
}
