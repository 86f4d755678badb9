/// <summary>
/// An Amazon Appstore purchase receipt, as sent to the game server for checking.
/// </summary>
public class AmazonIapData
{
	public string	ReceiptId;
	public string	UserId;
	public string	Sku;
	// Milliseconds since 1970, as the store reports it.
	public long		PurchaseDate;
	public string	DeveloperPayload;
}
