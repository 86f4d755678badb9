/*
 * Loads an effect prefab named after the effect type, attaches it to a parent and runs each
 * request in its own coroutine: it waits out any delay, shows the effect for a duration, then
 * destroys it. Instant message effects also store their text, which InstantMessage returns, and
 * may replace the two-second default duration.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Shows effects from Prefabs/Effect/<EffectType>. The art is a placeholder; an instant message
/// puts its text on the effect's MessageLabel and is kept as InstantMessage.
/// </summary>
public class EffectManager : MonoBehaviour
{
	private const float DEFAULT_DURATION = 2f;

	private string m_InstantMessage = string.Empty;

	public void Init()
	{
		m_InstantMessage = string.Empty;
	}

	/// <summary>
	/// The last instant message shown.
	/// </summary>
	public string InstantMessage
	{
		get { return m_InstantMessage; }
	}

	public void ShowEffect(GameObject parent, GLEnum.EffectType effectType, object[] param)
	{
		ShowEffect(parent, effectType, param, 0f);
	}

	public void ShowEffect(GameObject parent, GLEnum.EffectType effectType, object[] param, float delay)
	{
		StartCoroutine(PlayEffect(parent, effectType, param, delay));
	}

	public void ShowCommonEffect(GLEnum.CommmonPopupEffectType commonEffectType, GameObject parent)
	{
		ShowEffect(parent, GLEnum.EffectType.CommonPopupEffect, new object[]{commonEffectType});
	}

	private IEnumerator PlayEffect(GameObject parent, GLEnum.EffectType effectType, object[] param, float delay)
	{
		if (delay > 0f)
		{
			yield return new WaitForSeconds(delay);
		}

		GameObject effectObj = Instantiate(Resources.Load("Prefabs/Effect/" + effectType)) as GameObject;
		// With no parent, the effect goes under the game UI root.
		effectObj.transform.parent = (parent != null) ? parent.transform : GL.Inst.GameUIRootObj.transform;

		float duration = DEFAULT_DURATION;

		if (effectType == GLEnum.EffectType.InstantMessageEffect)
		{
			// For instant messages, param[0] must be a string and param[1] a boxed float, or the
			// casts throw.
			m_InstantMessage = (string)param[0];
			effectObj.transform.Find("MessageLabel").GetComponent<UILabel>().text = m_InstantMessage;

			// A duration of zero or less keeps DEFAULT_DURATION: 0f shows for 2 seconds, while
			// 3.5f shows for 3.5.
			if ((float)param[1] > 0f)
			{
				duration = (float)param[1];
			}
		}

		yield return new WaitForSeconds(duration);

		Destroy(effectObj);
	}
}
