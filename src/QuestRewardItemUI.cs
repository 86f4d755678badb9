using UnityEngine;
using System.Collections;

/// <summary>
/// One reward of a quest row: its icon and count. The count includes the reward's extra rate
/// (FixRewardValue), e.g. 100 with 0.5 shows 150. m_RewardData is set before activation.
/// </summary>
public class QuestRewardItemUI : MonoBehaviour
{
	private const long COUNT_MAX = 9999999L;

	public MissionRewardData m_RewardData;

	private GameObject m_EffectObj;

	// Width the row gives this item when laying rewards side by side.
	public float RewardWidth
	{
		get { return transform.Find("BGSprite").GetComponent<UISprite>().width; }
	}

	void Awake()
	{
		transform.Find("IconSprite").GetComponent<UISprite>().spriteName = "QuestReward_" + m_RewardData.RewardType;
		transform.Find("CountLabel").GetComponent<UILabel>().text = StringUtil.GetCountString(COUNT_MAX,
			(long)System.Math.Floor(m_RewardData.RewardCount * (1f + m_RewardData.FixRewardValue)));

		m_EffectObj = transform.Find("EffectUI").gameObject;
		m_EffectObj.SetActive(false);
	}

	/// <summary>
	/// Shows the reward effect for duration seconds after delay seconds.
	/// </summary>
	public void ShowRewardEffect(float duration, float delay)
	{
		StartCoroutine(PlayRewardEffect(duration, delay));
	}

	private IEnumerator PlayRewardEffect(float duration, float delay)
	{
		yield return new WaitForSeconds(delay);
		m_EffectObj.SetActive(true);
		yield return new WaitForSeconds(duration);
		m_EffectObj.SetActive(false);
	}
}
