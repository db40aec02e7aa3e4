/*
 * Menu buttons: one loads level selection, the other tries to show an ad and then loads the main
 * menu, using ads fetched in Awake.
 */
using UnityEngine;

public class playgame : MonoBehaviour {
	
	// Use this for initialization
	void Awake() {
		Heyzap.HZInterstitialAd.Fetch ();
		Heyzap.HZIncentivizedAd.Fetch ();
		Heyzap.HZVideoAd.Fetch ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	

	public void OnMouseDown() {
		Application.LoadLevel("Level_selection");
	}
	public void OnMouseDown2() {

		// Tries interstitial, then incentivized, then video, then interstitial again; the menu
		// loads whichever branch runs.
		if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.Show ();
				} else {
			if(Heyzap.HZIncentivizedAd.IsAvailable())
			{
				Heyzap.HZIncentivizedAd.Show();
			}
			else
			{
				if(Heyzap.HZVideoAd.IsAvailable())
				{
					Heyzap.HZVideoAd.Show();
				}
				else
				{
					Heyzap.HZInterstitialAd.Show();
				}
			}
				}

		Application.LoadLevel("mainmenu");
	}
}
