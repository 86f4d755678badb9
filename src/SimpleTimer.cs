using UnityEngine;

/// <summary>
/// Calls m_CallBack every m_Interval seconds while enabled. With m_IgnoreTimeScale the real time
/// is counted instead of the game time.
/// </summary>
public class SimpleTimer : MonoBehaviour
{
	public float			m_Interval			= 1f;
	public bool				m_IgnoreTimeScale	= true;
	public System.Action	m_CallBack;

	private float				m_Elapsed	= 0f;
	private RealTimeDeltaCalc	m_RealTime	= new RealTimeDeltaCalc();

	void Update()
	{
		float delta = m_RealTime.UpdateRealTimeDelta();
		m_Elapsed += m_IgnoreTimeScale ? delta : Time.deltaTime;
		if (m_Elapsed < m_Interval)
			return;

		m_Elapsed = 0f;
		if (m_CallBack != null)
			m_CallBack();
	}
}
