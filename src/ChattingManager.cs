using UnityEngine;

/// <summary>
/// Chat manager; the chat itself runs through the UI and HttpNetMgr.
/// </summary>
public class ChattingManager : MonoBehaviour
{
	public void Init()
	{
	}
}
