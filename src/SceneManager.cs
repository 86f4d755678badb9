using UnityEngine;

/// <summary>
/// Launches scenes. The scenes themselves are not in this part of the game: LaunchScene loads the
/// level by name and puts a plain scene object in its place as CurrScene.
/// </summary>
public class SceneManager : MonoBehaviour
{
	private GLEnum.SceneType m_CurrSceneType = GLEnum.SceneType.None;
	private SceneBase        m_CurrScene     = null;

	public void Init()
	{
		m_CurrSceneType = GLEnum.SceneType.None;
		m_CurrScene     = null;
	}

	public GLEnum.SceneType CurrSceneType
	{
		get { return m_CurrSceneType; }
	}

	public SceneBase CurrScene
	{
		get { return m_CurrScene; }
	}

	public void LaunchScene(GLEnum.SceneType sceneType)
	{
		GL.Inst.DebugLog("SceneManager::LaunchScene(" + sceneType + ")");

		m_CurrSceneType = sceneType;

		if (m_CurrScene != null)
		{
			Destroy(m_CurrScene.gameObject);
		}

		Application.LoadLevel(sceneType.ToString());

		GameObject sceneObj = new GameObject(sceneType.ToString());
		m_CurrScene = (sceneType == GLEnum.SceneType.TerritoryScene) ? sceneObj.AddComponent<TerritoryScene>() : sceneObj.AddComponent<SceneBase>();
	}
}
