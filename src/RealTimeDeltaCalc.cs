using UnityEngine;

/// <summary>
/// Real seconds passed between calls, unaffected by Time.timeScale.
/// </summary>
public class RealTimeDeltaCalc
{
	private float m_LastRealTime;

	public RealTimeDeltaCalc()
	{
		Reset();
	}

	public void Reset()
	{
		m_LastRealTime = Time.realtimeSinceStartup;
	}

	public float UpdateRealTimeDelta()
	{
		float realTime = Time.realtimeSinceStartup;
		float delta    = realTime - m_LastRealTime;
		m_LastRealTime = realTime;
		return delta;
	}
}
