/// <summary>
/// Facebook (Gameroom) in-app purchase data.
/// </summary>
public static class FBIapData
{
	// A completed purchase, as sent to the game server for checking.
	public interface IPurchaseData
	{
		string	OrderID				{ get; }
		string	ProductID			{ get; }
		long	PurchaseTime		{ get; }
		string	PurchaseToken		{ get; }
		string	SignedRequest		{ get; }
		string	DeveloperPayload	{ get; }
	}
}
