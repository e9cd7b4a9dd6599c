// Stand-ins for the two ad networks' wrappers (AdManager, StartAppADS): they record each ad asked
// for and show nothing.
using UnityEngine;

public class AdManager
{
	public static AdManager Instance = new AdManager();

	public void ShowSequence(int sequence)
	{
		Engine.Record("ad: sequence " + sequence);
	}

	public void ShowBanner()
	{
		Engine.Record("ad: banner");
	}
}

public class StartAppADS
{
	public static StartAppADS Instance = new StartAppADS();

	public void ShowInterstitial()
	{
		Engine.Record("ad: interstitial");
	}

	public void ShowOfferwall()
	{
		Engine.Record("ad: offerwall");
	}
}
