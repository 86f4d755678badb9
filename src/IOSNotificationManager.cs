using UnityEngine;
using UnityEngine.iOS;
using System.Collections.Generic;

/// <summary>
/// iOS local notifications through the engine's NotificationServices; each alert carries its id in
/// userInfo, by which it is cancelled.
/// </summary>
public class IOSNotificationManager : CommonNotificationManager
{
	private const string NOTIFY_ID_KEY = "NotifyID";

	protected override void NotifySetting()
	{
		NotificationServices.RegisterForNotifications(NotificationType.Alert | NotificationType.Sound);
	}
	
	public override void ClearNotifyData()
	{
		base.ClearNotifyData();
		for (int index = 0; index < m_CompleteTypeCount; ++index)
			RemoveLocalNotification((GLEnum.CompleteType)index);
	}
	
	public override void UpdateNotifySetting()
	{
		bool isActive = m_IsNotifyEnable = m_ConfigData.NotifyAlarmOn;
		ClearNotifyData();
		
		if (isActive == true)
		{
			NotifySetting();
			
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.Building);
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.Research);
			m_NotifyQueue.Enqueue(GLEnum.CompleteType.ArmUnitDrill);
			GL.Inst.HttpNetMgr.NotifyInfo(m_NotifyQueue.Dequeue(), NotifyInfoCallBack);
		}
	}
	
	public override bool IsNotifySupport
	{
		get { return true; }
	}
	
	public override bool IsSoundSupport
	{
		get { return true; }
	}
	
	public override bool IsVibrateSupport
	{
		get { return false; }
	}
	
	// iOS alerts take the sound setting one by one and show no title.
	protected override void SendNotify(SendNotifyMessageData notifyData)
	{
		LocalNotification notification = new LocalNotification();
		notification.fireDate = System.DateTime.Now.AddSeconds(notifyData.Delay);
		notification.alertBody = notifyData.Message;
		if (m_ConfigData.NotifySoundOn == true)
			notification.soundName = LocalNotification.defaultSoundName;
		notification.userInfo = new Dictionary<string, string> { { NOTIFY_ID_KEY, notifyData.Id.ToString() } };
		NotificationServices.ScheduleLocalNotification(notification);
	}
	
	protected override void RemoveNotify(int id)
	{
		foreach (LocalNotification notification in NotificationServices.scheduledLocalNotifications)
		{
			if (notification.userInfo != null && id.ToString().Equals(notification.userInfo[NOTIFY_ID_KEY]))
				NotificationServices.CancelLocalNotification(notification);
		}
	}
	
	/// <summary>
	/// Registers for alerts as the game starts; iOS asks the player once.
	/// </summary>
	private void Start()
	{
		NotifySetting();
	}
}
