using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One unit of a side in the battle replay: a troop of one arm unit type or a hero, with its count.
/// A side's units stand on the line from its start point (index 0) to its last point (the last
/// index); a lone unit stands on the center point. BattleUnitManager sets the fields before it
/// activates the unit, and lowers the indices as units fall.
/// </summary>
public class BattleUnitProfileUI : MonoBehaviour
{
	private const float	MOVE_DURATION	= 0.5f;
	private const float	EFFECT_DURATION	= 1.0f;
	private const long	COUNT_MAX		= 9999999L;

	public BattleUnitData					m_BattleUnitData;
	public Dictionary<int, UIAtlas>			m_BattleHeroProfileAtlasDict;
	public GLEnum.BattleAttackFlag			m_AttackFlag;
	public int								m_PositionIndex;
	public int								m_LastPositionIndex;
	public int								m_CreateDepth;
	public GameObject						m_MainPointObj;
	public GameObject						m_StartPointObj;
	public GameObject						m_LastPointObj;
	public GameObject						m_CenterPointObj;
	public System.Action<GLEnum.ArmSectionType, long>	m_ReduceUnitDataCallBack;
	public System.Action<BattleUnitProfileUI>			m_DestroyUnitCallBack;
	public GameObject						m_EffectParentObj;

	private UISprite	m_ProfileSprite;
	private UILabel		m_CountLabel;

	/// <summary>
	/// The unit walks in from the main point to its place; the defender's units face left.
	/// </summary>
	void Awake()
	{
		m_ProfileSprite	= transform.Find("ProfileSprite").GetComponent<UISprite>();
		m_CountLabel	= transform.Find("CountLabel").GetComponent<UILabel>();
		m_ProfileSprite.depth = m_CreateDepth;
		transform.localScale = new Vector3((m_AttackFlag == GLEnum.BattleAttackFlag.Defence) ? -1f : 1f, 1f, 1f);

		SetProfile();
		UpdateDataUI();
		transform.localPosition = m_MainPointObj.transform.localPosition;
		UpdatePosition();
	}

	// First weapon of the troop's arm unit, None when it has none.
	public GLEnum.WeaponType GetWeaponType()
	{
		GLEnum.WeaponType[] weaponList = DM.Inst.GetArmUnitData(m_BattleUnitData.ArmUnitType).WeaponList;
		return (weaponList == null || weaponList.Length == 0) ? GLEnum.WeaponType.None : weaponList[0];
	}

	public GLEnum.ArmAttackType GetArmAttackType()
	{
		return DM.Inst.GetArmUnitData(m_BattleUnitData.ArmUnitType).AttackType;
	}

	public void UpdateDataUI()
	{
		m_CountLabel.text = StringUtil.GetCountString(COUNT_MAX, System.Math.Max(0L, m_BattleUnitData.UnitCount));
	}

	public void SetHeroProfile(int heroID)
	{
		m_ProfileSprite.atlas		= m_BattleHeroProfileAtlasDict[heroID];
		m_ProfileSprite.spriteName	= DM.Inst.GetHeroUnitData(heroID).ProfileSpriteName;
	}

	public void AttackEffect(GLEnum.WeaponType weaponType)
	{
		PlayEffect("AttackEffect_" + weaponType);
	}

	public void HeroAttackEffect(GLEnum.WeaponType weaponType)
	{
		PlayEffect("HeroAttackEffect_" + weaponType);
	}

	// Shows the text over the unit, e.g. a strategy or skill name.
	public void ShoutEffect(string text)
	{
		PlayEffect("ShoutEffect").transform.Find("Label").GetComponent<UILabel>().text = text;
	}

	/// <summary>
	/// Takes the target's losses: a troop also lowers its side's section total through
	/// m_ReduceUnitDataCallBack. When the count first reaches zero the unit reports itself to
	/// m_DestroyUnitCallBack and leaves the field; it keeps its place in the line until then.
	/// </summary>
	public void SetDamageData(GLEnum.ArmAttackType armAttackType, BattleLogInfoData.TurnAttackTargetData targetData)
	{
		bool wasAlive = m_BattleUnitData.UnitCount > 0;
		m_BattleUnitData.UnitCount -= targetData.ATKTGReduceCount;
		if (m_BattleUnitData.HeroID == -1)
			m_ReduceUnitDataCallBack(m_BattleUnitData.ArmSectionType, targetData.ATKTGReduceCount);

		PlayEffect("HitEffect_" + armAttackType);
		UpdateDataUI();

		if (wasAlive && m_BattleUnitData.UnitCount <= 0)
		{
			PlayEffect("DeadEffect");
			m_DestroyUnitCallBack(this);
			gameObject.SetActive(false);
		}
	}

	// Moves to the place of the current index.
	public void UpdatePosition()
	{
		TweenPosition.Begin(gameObject, MOVE_DURATION, GetLinePosition());
	}

	// Back on the field at its place at once, for a replay from the start.
	public void ResetShow()
	{
		gameObject.SetActive(true);
		SetProfile();
		UpdateDataUI();
		TweenPosition.Begin(gameObject, 0f, GetLinePosition());
	}

	private void SetProfile()
	{
		if (m_BattleUnitData.HeroID != -1)
		{
			SetHeroProfile(m_BattleUnitData.HeroID);
			return;
		}
		m_ProfileSprite.atlas		= GL.Inst.LoadResMgrArmUnitProfileAtlas();
		m_ProfileSprite.spriteName	= DM.Inst.GetArmUnitData(m_BattleUnitData.ArmUnitType).ProfileSpriteName;
	}

	private Vector3 GetLinePosition()
	{
		if (m_LastPositionIndex <= 0)
			return m_CenterPointObj.transform.localPosition;
		return Vector3.Lerp(m_StartPointObj.transform.localPosition, m_LastPointObj.transform.localPosition, (float)m_PositionIndex / m_LastPositionIndex);
	}

	// The effect plays over the unit, under the effect parent, and is removed after a second.
	private GameObject PlayEffect(string effectName)
	{
		GameObject effectObj = Instantiate(Resources.Load("Prefabs/Effect/Battle/" + effectName)) as GameObject;
		effectObj.transform.parent		= m_EffectParentObj.transform;
		effectObj.transform.position	= transform.position;
		Destroy(effectObj, EFFECT_DURATION);
		return effectObj;
	}
}
