/*
 * Implements INotificationManager with empty bodies, so callers can schedule, reset and remove
 * alerts without checking the platform. Nothing is sent or stored here, so ConfigData gets no
 * notify IDs or times from this manager.
 */
using UnityEngine;

/// <summary>
/// Notification manager where local notifications are not supported: all members do nothing.
/// </summary>
public class DummyNotificationManager : MonoBehaviour, INotificationManager
{
	#region INotificationManager implements

	/// <summary>
	/// All three flags are false here; in CommonNotificationManager, each subclass decides them for
	/// itself.
	/// </summary>
	public bool IsNotifySupport		{ get { return false; } }
	public bool IsSoundSupport		{ get { return false; } }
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
