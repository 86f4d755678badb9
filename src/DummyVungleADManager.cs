using UnityEngine;

/// <summary>
/// Android / iOS 이외 의 환경에서 사용하는 년맹학교 Vungle 광고 관리자
/// </summary>
public class DummyVungleADManager : MonoBehaviour, IVungleADManager {

    #region IVungleADManager impliments

    /// <summary>
    /// All members do nothing, so callers need no platform checks.
    /// </summary>
    public void Init()
    {
    }

    public void SetSound(bool isEnable)
    {
    }

    public void PlayVideo()
    {
    }

    #endregion // >>>>
}
