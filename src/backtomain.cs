/*
 * Handles the exit prompt: back opens it, no shows an ad and closes it, and yes shows an ad,
 * undoes a pause and loads the main menu. Start fetches the ad types that these handlers check
 * later.
 */
using UnityEngine;

public class backtomain : MonoBehaviour {
	
	
	private float deltaTime = 0.0f;
	public GameObject exitGUI;
	public GameObject pausemenu;
	private static string outputMessage = string.Empty;  
	public static string OutputMessage  
	{  
		set { outputMessage = value; }  
	}  
	// Use this for initialization
	void Start () {
		Heyzap.HZVideoAd.Fetch ();
		Heyzap.HZIncentivizedAd.Fetch ();
		Heyzap.HZInterstitialAd.Fetch ();
	}
	
	// Update is called once per frame
	void Update () {
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}
	
	public void no()
	{

		// Tries interstitial, then incentivized, then video, and falls back to interstitial again.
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

		exitGUI.SetActive (false);
	}
	public void yes()
	{

		// Exit tries incentivized before video and interstitial, then undoes a pause and loads mainmenu.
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
		// Time.timeScale and AudioListener.pause are global, so they are restored before the menu
		// loads.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.LoadLevel("mainmenu");
	}
	public void back()
	{
		exitGUI.SetActive (true);
	}
	
}
