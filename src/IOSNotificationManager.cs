using UnityEngine;

/// <summary>
/// iOS local notifications. The iOS notification service has no stand-in, so nothing is scheduled.
/// </summary>
public class IOSNotificationManager : MonoBehaviour, INotificationManager
{
	#region INotificationManager implements

	public bool IsNotifySupport		{ get { return true; } }
	public bool IsSoundSupport		{ get { return true; } }
	public bool IsVibrateSupport	{ get { return false; } }

	public void Init()
	{
	}

	public void InitNotifyData()
	{
	}

	public void ClearNotifyData()
	{
	}

	public void UpdateNotifySetting()
	{
	}

	public void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, System.DateTime startTime, long reqTime)
	{
	}

	public void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime)
	{
	}

	public void ResetActionTime(System.DateTime compStartTime, long compReqTime, GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime)
	{
	}

	public void RemoveActionTime(GLEnum.CompleteType type, System.DateTime startTime, long reqTime)
	{
	}

	public void EmptyNotifyData(GLEnum.CompleteType type)
	{
	}

	#endregion
}
