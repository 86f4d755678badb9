using UnityEngine;

/// <summary>
/// Start component of the scene's GlobalScripts object: hands Unity's start and quit to GL.
/// </summary>
public class GlobalScripts : MonoBehaviour
{
	void Start()
	{
		GL.Inst.Start();
	}

	void OnApplicationQuit()
	{
		GL.Inst.OnApplicationQuit();
	}
}
