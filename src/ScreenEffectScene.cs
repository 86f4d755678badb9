using UnityEngine;

/// <summary>
/// Full-screen effects (fades) over the scenes; the scenes are not in this part of the game.
/// </summary>
public class ScreenEffectScene : MonoBehaviour
{
	public void Init()
	{
	}
}
