using UnityEngine;

/// <summary>
/// Android / iOS 에서 사용하는 년맹학교 Vungle 광고 관리자
/// </summary>
public class CommonVungleADManager : MonoBehaviour, IVungleADManager {

    #region IVungleADManager impliments

    /// <summary>
    /// Registers the app with Vungle using separate Android and iOS app ids.
    /// </summary>
    public void Init()
    {
        Vungle.init("YOUR_VUNGLE_ANDROID_APP_ID", "YOUR_VUNGLE_IOS_APP_ID", string.Empty);
    }

    public void SetSound(bool isEnable)
    {
        Vungle.setSoundEnabled(isEnable);
    }

    public void PlayVideo()
    {
        // Plays an ad with no extra options.
        Vungle.playAd(false, string.Empty, 6);
    }

    #endregion // >>>>
}
