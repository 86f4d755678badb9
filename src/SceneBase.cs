using UnityEngine;

/// <summary>
/// Root component of a scene; leaves it for the next one.
/// </summary>
public class SceneBase : MonoBehaviour
{
	/// <summary>
	/// withScreenEffect is kept for the callers; without the scenes there is no fade to show.
	/// </summary>
	public void LaunchNextScene(GLEnum.SceneType nextSceneType, bool withScreenEffect = true)
	{
		GL.Inst.SceneMgr.LaunchScene(nextSceneType);
	}
}
