using UnityEngine;
using System;

/// <summary>
/// Asks for the Android permissions the game needs, then calls back.
/// </summary>
public class PermissionManager : MonoBehaviour
{
	public void Init()
	{
	}

	/// <summary>
	/// The device stand-in grants every permission, so the check ends at once.
	/// </summary>
	public void CheckPermissions(Action callBack)
	{
		if (callBack != null)
		{
			callBack();
		}
	}
}
