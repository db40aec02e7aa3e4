/*
 * Pause-menu buttons: one closes the menu and restarts time and audio, the other saves and loads
 * the next level. Both try an ad first, in different orders.
 */
using UnityEngine;



public class resume : MonoBehaviour {

	public GameObject pausemenu;
	public string levelname;
	// Use this for initialization

	void Start () {
		Heyzap.HZInterstitialAd.Fetch ();
		Heyzap.HZVideoAd.Fetch ();
		Heyzap.HZIncentivizedAd.Fetch ();
	}

	

	// Update is called once per frame
	void Update () {
	
		
	
	}

	

	

	public void OnMouseDown() {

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

		// Undoes what the pause step set: timeScale 0 and paused audio.
		Time.timeScale =1;
		AudioListener.pause = false;
		pausemenu.SetActive(false);
	}

	public void nextlevel(){

		if (Heyzap.HZIncentivizedAd.IsAvailable ()) {
						Heyzap.HZIncentivizedAd.Show ();
				} else {
			if(Heyzap.HZVideoAd.IsAvailable())
			{
				Heyzap.HZVideoAd.Show();
			}
			else
			{
				Heyzap.HZInterstitialAd.Show();
			}
				}
		// Stores the level name under savedlevel in PlayerPrefs before loading it, so the value
		// outlasts the scene change.
		PlayerPrefs.SetString("savedlevel",levelname);
		Application.LoadLevel (levelname);
	}
	
}
