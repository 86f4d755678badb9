/*
 * A task view for display: title, description and remaining-time text, plus a float progress
 * value.
 */
using UnityEngine;

public interface IQuickButtonTaskData
{
	string GetTaskTitle();
	string GetTaskDescription();
	string GetTaskRemainingTime();
	float GetTaskProgressValue();
}
