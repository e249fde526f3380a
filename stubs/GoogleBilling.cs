// Stand-in of the Google Play billing plug-in: it charges nobody. ReportPurchase is for tests alone.
public class GooglePurchase {
	public string productId;
}

public static class GoogleBilling {
	public static event System.Action<GooglePurchase> purchaseSucceededEvent;
	//No store to connect to
	public static void init(string key) { }
	public static void ReportPurchase(string productId) => purchaseSucceededEvent(new GooglePurchase { productId = productId });
}
