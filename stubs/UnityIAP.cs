// Stand-in for the Unity IAP billing service: it records each request and always answers unpaid,
// so nothing is bought or restored and ads stay on.
using UnityEngine;

public class UnityIAP
{
	public static UnityIAP Instance = new UnityIAP();

	public void RemoveAds()
	{
		Engine.Record("billing: remove ads not paid");
	}

	public void RestorePurchases()
	{
		Engine.Record("billing: nothing to restore");
	}
}
