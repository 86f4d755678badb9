// Stand-in for the Android local-notification plugin: records what is sent and cancelled for tests to read.
using System.Collections.Generic;

public static class AndroidLocalNotification
{
	public class Notification
	{
		public int Id;
		public long Delay;
		public string Title;
		public string Message;
	}

	public static List<Notification> Sent = new List<Notification>();
	public static List<int> Cancelled = new List<int>();
	public static bool SoundOn;
	public static bool VibrateOn;
	public static bool AppActive;

	public static void NotificationSetting(bool soundOn, bool vibrateOn) { SoundOn = soundOn; VibrateOn = vibrateOn; }
	public static void SetAppActive(bool isActive) { AppActive = isActive; }
	public static void SendNotification(int id, long delay, string title, string message)
	{
		Sent.Add(new Notification { Id = id, Delay = delay, Title = title, Message = message });
	}
	public static void CancelNotification(int id) { Cancelled.Add(id); }
}
