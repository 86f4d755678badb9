/// <summary>
/// One local notification: its id, the seconds until it shows, and its text.
/// </summary>
public class SendNotifyMessageData
{
	public int Id;
	public long Delay;
	public string Title;
	public string Message;
}
