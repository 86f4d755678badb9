/// <summary>
/// iOS local notifications. The iOS notification service has no stand-in, so nothing is scheduled:
/// it does what DummyNotificationManager does, but reports notifications and sound as supported.
/// </summary>
public class IOSNotificationManager : DummyNotificationManager
{
	public override bool IsNotifySupport	{ get { return true; } }
	public override bool IsSoundSupport		{ get { return true; } }
}
