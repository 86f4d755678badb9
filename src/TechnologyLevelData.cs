/// <summary>
/// One level of a technology: what researching that level costs.
/// </summary>
public class TechnologyLevelData
{
	private TechnologyData	m_TechData;
	private int				m_Level;

	public TechnologyLevelData(TechnologyData techData, int level)
	{
		m_TechData	= techData;
		m_Level		= level;
	}

	public TechnologyData	TechData	{ get { return m_TechData; } }
	public int				Level		{ get { return m_Level; } }
	// Gold the level costs, which an instant finish is measured by.
	public long				GoldCost	{ get { return m_TechData.GetReqGold(m_Level); } }
}
