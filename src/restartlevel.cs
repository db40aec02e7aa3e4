/*
 * Restarts the current scene after trying to show an ad, and undoes any pause first.
 */
using UnityEngine;

public class restartlevel : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
		Heyzap.HZVideoAd.Fetch ();
		Heyzap.HZIncentivizedAd.Fetch ();
		Heyzap.HZInterstitialAd.Fetch ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseDown() {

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
		
		AudioListener.pause = false;
		// Reloads by the loaded scene's name; timeScale is global, so setting it to 1 after this
		// call still carries into the reloaded scene.
		Application.LoadLevel(Application.loadedLevelName);
		Time.timeScale = 1;
	}
}
