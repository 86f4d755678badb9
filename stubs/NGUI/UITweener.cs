// Stand-in for NGUI's tweens (UI library is not rebuilt): TweenPosition moves its transform linearly as frames pass.
using UnityEngine;

public class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public Method method = Method.Linear;
	public float duration = 1f;
	public float delay;
	public bool ignoreTimeScale = true;

	protected float m_Elapsed;

	void Update()
	{
		m_Elapsed += Time.deltaTime;
		if (m_Elapsed < delay) return;
		float factor = (duration > 0f) ? Mathf.Clamp01((m_Elapsed - delay) / duration) : 1f;
		OnUpdate(factor);
		if (factor >= 1f) enabled = false;
	}

	protected virtual void OnUpdate(float factor) { }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	// Starts a move from where the object is to pos.
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = go.GetComponent<TweenPosition>();
		if (comp == null) comp = go.AddComponent<TweenPosition>();
		comp.from = go.transform.localPosition;
		comp.to = pos;
		comp.duration = duration;
		comp.m_Elapsed = 0f;
		comp.enabled = true;
		return comp;
	}

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class SpringPosition : MonoBehaviour
{
}
