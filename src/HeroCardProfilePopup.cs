using UnityEngine;

/// <summary>
/// Card of one hero (name and level), opened from a hero profile.
/// </summary>
public class HeroCardProfilePopup : PopupBase
{
	public HeroUnitData SelectedHeroData { get; set; }

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.HeroCardProfilePopup));
		SetLabel("NameLabel", SelectedHeroData.Name);
		SetLabel("LevelLabel", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, SelectedHeroData.Level));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
