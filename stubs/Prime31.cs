// Stand-in for the Prime31 Google Play billing plug-in (namespace Prime31). Not the billing service:
// it answers unpaid. purchaseProduct only logs the request; no purchase ever succeeds, so nothing here
// calls CallBAcksVideoInapps.InappSuccessCallBacks (only a test's own call hands it a purchase).
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static void purchaseProduct(string sku)
		{
			Debug.Log("purchaseProduct " + sku + ": not paid");
		}
	}

	public class GooglePurchase
	{
		public string productId;
	}
}
