using UnityEngine;

/// <summary>
/// The army corps of a territory with the hero who commands it.
/// </summary>
public class MilitaryCorpsPopup : PopupBase
{
	public TerritoryData		CurrentTerritoryData	{ get; set; }
	public TerritoryHeroData	SelectedHeroData		{ get; set; }

	protected override void InitScripts()
	{
		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.MilitaryCorpsPopup));
		SetLabel("TerritoryNameLabel", CurrentTerritoryData.Name);
		SetLabel("HeroNameLabel", SelectedHeroData.Name);
		SetLabel("HeroLevelLabel", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, SelectedHeroData.Level));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
