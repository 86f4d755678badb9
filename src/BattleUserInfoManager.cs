using UnityEngine;
using System.Text;

/// <summary>
/// Both sides' commander, troop total and strategies during a battle replay; the attacker is on
/// the left.
/// </summary>
public class BattleUserInfoManager : MonoBehaviour
{
	private BattleLogInfoData m_BattleLogInfoData;

	// A side's commander is the first hero of its line-up.
	public void InitUI()
	{
		m_BattleLogInfoData = DM.Inst.BattleLogInfoData;
		SetLabel("LeftSide/CommanderLabel", GetCommanderName(m_BattleLogInfoData.LeftUnitDataList));
		SetLabel("RightSide/CommanderLabel", GetCommanderName(m_BattleLogInfoData.RightUnitDataList));
		ResetUI();
	}

	// Redraws the troop totals after troops fell.
	public void UpdateUI()
	{
		SetLabel("LeftSide/UnitCountLabel", GetUnitCount(m_BattleLogInfoData.LeftArmInfoData).ToString());
		SetLabel("RightSide/UnitCountLabel", GetUnitCount(m_BattleLogInfoData.RightArmInfoData).ToString());
	}

	// For a replay from the start: no strategy yet and the restored totals.
	public void ResetUI()
	{
		SetLabel("LeftSide/StrategyLabel", string.Empty);
		SetLabel("RightSide/StrategyLabel", string.Empty);
		UpdateUI();
	}

	/// <summary>
	/// Lists the strategies each side uses in the round turnIndex, which starts at turn turnID; they
	/// hold for the whole round.
	/// </summary>
	public void SetStrategyUIData(int turnIndex, int turnID)
	{
		StringBuilder leftText	= new StringBuilder();
		StringBuilder rightText	= new StringBuilder();
		foreach (BattleLogInfoData.TurnATKStrategyData strategyData in m_BattleLogInfoData.BattleLogList[turnIndex].TurnATKStrategyDataList)
		{
			StringBuilder text = (strategyData.AttackFlag == (int)GLEnum.BattleAttackFlag.Attacker) ? leftText : rightText;
			if (text.Length > 0)
				text.Append(StringUtil.GetLineFeedSimbol());
			text.Append(DM.Inst.GetArmSectionData(strategyData.ATKArmSection).GetATKStrategyName(strategyData.ATKCondition));
		}
		SetLabel("LeftSide/StrategyLabel", leftText.ToString());
		SetLabel("RightSide/StrategyLabel", rightText.ToString());
	}

	private string GetCommanderName(System.Collections.Generic.List<BattleUnitData> unitDataList)
	{
		BattleUnitData heroUnit = unitDataList.Find(unitData => unitData.HeroID != -1);
		return (heroUnit == null) ? string.Empty : DM.Inst.GetHeroUnitData(heroUnit.HeroID).Name;
	}

	// Sections below zero count as empty.
	private long GetUnitCount(ArmUnitTypeData armInfoData)
	{
		long count = 0L;
		foreach (GLEnum.ArmSectionType section in System.Enum.GetValues(typeof(GLEnum.ArmSectionType)))
			count += System.Math.Max(0L, armInfoData.GetArmUnitCount(section));
		return count;
	}

	private void SetLabel(string path, string text)
	{
		transform.Find(path).GetComponent<UILabel>().text = text;
	}
}
