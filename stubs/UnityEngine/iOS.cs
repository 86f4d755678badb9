// Stand-in for Unity's iOS local notifications (engine is not rebuilt): nothing is shown; what is scheduled, cancelled and registered for is kept for tests to read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.iOS
{
	[Flags]
	public enum NotificationType
	{
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public sealed class LocalNotification
	{
		public static string defaultSoundName { get { return "default"; } }

		public DateTime fireDate { get; set; }
		public string alertBody { get; set; }
		public string soundName { get; set; }
		public IDictionary userInfo { get; set; }
	}

	public sealed class NotificationServices
	{
		private static readonly List<LocalNotification> s_Scheduled = new List<LocalNotification>();

		// The device grants what the game registers for.
		public static NotificationType enabledNotificationTypes { get; private set; }

		public static LocalNotification[] scheduledLocalNotifications { get { return s_Scheduled.ToArray(); } }

		public static void RegisterForNotifications(NotificationType notificationTypes) { enabledNotificationTypes = notificationTypes; }
		public static void ScheduleLocalNotification(LocalNotification notification) { s_Scheduled.Add(notification); }
		public static void CancelLocalNotification(LocalNotification notification) { s_Scheduled.Remove(notification); }
	}
}
