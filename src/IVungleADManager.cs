/// <summary>
/// Starts the video ad service, turns its sound on or off and plays videos.
/// </summary>
public interface IVungleADManager
{
	void Init();
	void SetSound(bool isEnable);
	void PlayVideo();
}
