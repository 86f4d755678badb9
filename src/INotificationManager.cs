/*
 * Manages notification entries for timed jobs, keyed by GLEnum.CompleteType. SetActionTime takes
 * either a start time with a required time or an end-time string. RemoveActionTime clears one
 * entry, and EmptyNotifyData clears a whole type.
 */
using UnityEngine;

public interface INotificationManager
{
	bool IsNotifySupport		{ get; }
	bool IsSoundSupport			{ get; }
	bool IsVibrateSupport		{ get; }

	void Init();
	void InitNotifyData();
	void ClearNotifyData();
	void UpdateNotifySetting();
	void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, System.DateTime startTime, long reqTime);
	void SetActionTime(GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime);
	void ResetActionTime(System.DateTime compStartTime, long compReqTime, GLEnum.CompleteType type, int notifyVariable, string territoryName, string endTime);
	void RemoveActionTime(GLEnum.CompleteType type, System.DateTime startTime, long reqTime);
	void EmptyNotifyData(GLEnum.CompleteType type);
}
