using UnityEngine;
using System;

public class MarketingScript : MonoBehaviour
{

	public GameObject[] marketingICONS;
	public int Day;
	public int Month;
	public int Year;

	private DateTime releaseDate;

	// Use this for initialization
	void Start ()
	{
		// Day, Month , Year
		releaseDate = new DateTime (Year, Month, Day);//Year, Month, Day

		// Icons show from local midnight of the release day; an invalid Day, Month or Year makes
		// the DateTime constructor throw.
		if (releaseDate <= DateTime.Now) {
			for (int i = 0; i < marketingICONS.Length; i++) {
				marketingICONS [i].SetActive (true);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
