using UnityEngine;

/// <summary>
/// One technology: the territory's level of it, the effect now and at the next level, and the
/// technologies the next level needs.
/// </summary>
public class TechProfilePopup : PopupBase
{
	public TerritoryData	CurrentTerritoryData	{ get; set; }
	public TechnologyData	SelectedTechnologyData	{ get; set; }

	protected override void InitScripts()
	{
		string nullText	= GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.NullTextMark);
		int level		= CurrentTerritoryData.GetTechnologyLevel(SelectedTechnologyData.TechType);

		SetLabel("TitleLabel", GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.TechProfilePopup));
		SetLabel("NameLabel", SelectedTechnologyData.Name);
		SetLabel("LevelLabel", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.LevelMark, level));
		SetLabel("NowEffectLabel", SelectedTechnologyData.GetEffectDescData(level) ?? nullText);
		SetLabel("NextEffectLabel", SelectedTechnologyData.GetEffectDescData(level + 1) ?? nullText);
		SetLabel("ConditionLabel", StringUtil.GetReqTechString(CurrentTerritoryData, SelectedTechnologyData.ReqTechDict, true));
		InstallButton("CloseBtn", "ClosePopup");
	}
}
