//=====================================================================================================================
// A sprite shown beside a line of text in an alert popup.
//=====================================================================================================================
public class SpriteMessageData
{
	public string	SpriteName;
	public string	Message;
}
