/// <summary>
/// A visual novel character: name and the sprites and positions of its head and expression.
/// </summary>
public class VisualNovelCharData
{
	private JStruct.VisualNovelCodeData.Character m_Data;

	public VisualNovelCharData(JStruct.VisualNovelCodeData.Character data)
	{
		m_Data = data;
	}

	public int		ID		{ get { return m_Data.ID; } }
}
