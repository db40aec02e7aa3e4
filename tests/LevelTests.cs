/*
 * Runs the game's scripts on the stubbed engine and checks what they leave behind: active states,
 * labels, time scale, audio pause, level names, saved prefs and which Heyzap ad kinds are still
 * ready. Tests wire objects by hand, send engine messages or call handlers directly, and pass game
 * time with Play. Time, audio, prefs, level name and ad readiness are static and outlive a test,
 * so the constructor and Ads reset time, audio and ad readiness where a test relies on them.
 */
using System;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that no two tests share the scripts' static state at once.
public class LevelTests
{
	/// <summary>
	/// xUnit makes a new instance per test, so this undoes a pause that an earlier test may have
	/// left.
	/// </summary>
	public LevelTests () {
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	static T Make<T> (out GameObject gameObject) where T : MonoBehaviour, new() {
		gameObject = new GameObject (typeof (T).Name);
		return gameObject.AddComponent<T> ();
	}

	static GameObject Hidden (string name) {
		var gameObject = new GameObject (name);
		gameObject.SetActive (false);
		return gameObject;
	}

	/// <summary>
	/// Show clears a kind's readiness whether or not it was fetched, so the three Show calls empty
	/// all kinds before the chosen ones are fetched; kinds that were ready also print an ad line.
	/// </summary>
	static void Ads (bool interstitial, bool incentivized, bool video) {
		HZInterstitialAd.Show ();
		HZIncentivizedAd.Show ();
		HZVideoAd.Show ();
		if (interstitial) HZInterstitialAd.Fetch ();
		if (incentivized) HZIncentivizedAd.Fetch ();
		if (video) HZVideoAd.Fetch ();
	}

	static void AssertAds (bool interstitial, bool incentivized, bool video) {
		Assert.Equal ((interstitial, incentivized, video), (HZInterstitialAd.IsAvailable (), HZIncentivizedAd.IsAvailable (), HZVideoAd.IsAvailable ()));
	}

	/// <summary>
	/// Each frame lasts one second, so n seconds of game time pass at timeScale 1.
	/// </summary>
	static void Play (int seconds, params GameObject[] objects) {
		for (int i = 0; i < seconds; i++)
			Time.Frame (1f, objects);
	}

	/// <summary>
	/// Only Start is sent, not Awake. The dialogue and failed objects begin hidden, and the panel,
	/// canvas and reset objects begin active.
	/// </summary>
	static TimeRequiredScript Timer (float time, out GameObject gameObject) {
		var timer = Make<TimeRequiredScript> (out gameObject);
		timer.time = time;
		timer.timerLabel = new Text ();
		timer.Dialogue = Hidden ("dialogue");
		timer.levelfailedtext = Hidden ("failed");
		timer.controlPanel = new GameObject ("panel");
		timer.timeCanvas = new GameObject ("canvas");
		timer.rester = new GameObject ("reset");
		gameObject.SendMessage ("Start");
		return timer;
	}

	static GameObject[] Row (string name) {
		var row = new GameObject[5];
		for (int i = 0; i < 5; i++)
			row[i] = Hidden (name + (i + 1));
		return row;
	}

	[Fact]
	public void MainMenuFetchesAdsAndLoadsLevels () {
		Ads (false, false, false);
		Make<playgame> (out var menu);
		menu.SendMessage ("Awake");
		AssertAds (true, true, true);
		menu.SendMessage ("OnMouseDown");
		Assert.Equal ("Level_selection", Application.loadedLevelName);
		menu.SendMessage ("OnMouseDown2");
		AssertAds (false, true, true);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimerShowsTheDialogueAndFailsTheLevel () {
		// Set first so that the assertion below shows Start clears it.
		TimeRequiredScript.islevelfailed = true;
		var timer = Timer (10f, out var timerObject);
		Assert.False (TimeRequiredScript.islevelfailed);
		// Expected timeline for a 10-second timer: the label reads 0:09 after two seconds, and the
		// dialogue shows after six. After ten it is hidden again with the level not yet failed,
		// and the failed screen follows one second later.
		Play (2, timerObject);
		Assert.Equal ("0:09", timer.timerLabel.text);
		Play (4, timerObject);
		Assert.True (timer.Dialogue.activeSelf);
		Play (4, timerObject);
		Assert.Equal ((false, false), (timer.Dialogue.activeSelf, TimeRequiredScript.islevelfailed));
		Play (1, timerObject);
		Assert.Equal ((true, false, false, false, true), (timer.levelfailedtext.activeSelf, timer.controlPanel.activeSelf,
			timer.timeCanvas.activeSelf, timer.rester.activeSelf, AudioListener.pause));
	}

	[Fact]
	public void PauseStopsTheTimerAndTheDialogue () {
		var timer = Timer (10f, out var timerObject);
		var pause = Make<Pause> (out var pauseObject);
		pause.pausemenu = Hidden ("pausemenu");
		pauseObject.SendMessage ("OnMouseDown");
		// The pause click is expected to set timeScale 0. Frame then gives each frame a deltaTime
		// of 1 × 0 = 0, so the timer keeps its full 10 seconds and the dialogue never appears.
		Play (3, timerObject, pauseObject);
		Assert.Equal ((true, 0f, 0f, 10f, false, true), (pause.pausemenu.activeSelf, Time.timeScale, Time.deltaTime,
			timer.time, timer.Dialogue.activeSelf, AudioListener.pause));
	}

	[Fact]
	public void ResumeShowsAnAdAndUndoesThePause () {
		Ads (true, true, true);
		var resume = Make<resume> (out var resumeObject);
		resume.pausemenu = new GameObject ("pausemenu");
		Time.timeScale = 0;
		AudioListener.pause = true;
		resumeObject.SendMessage ("OnMouseDown");
		AssertAds (false, true, true);
		Assert.Equal ((1f, false, false), (Time.timeScale, AudioListener.pause, resume.pausemenu.activeSelf));
	}

	[Fact]
	public void NextLevelShowsAnAdSavesAndLoadsTheLevel () {
		Ads (true, true, true);
		var resume = Make<resume> (out var resumeObject);
		resume.levelname = "Level2";
		resumeObject.SendMessage ("nextlevel");
		AssertAds (true, false, true);
		Assert.Equal (("Level2", "Level2"), (PlayerPrefs.GetString ("savedlevel"), Application.loadedLevelName));
	}

	[Fact]
	public void RestartShowsAnAdAndReloadsTheLevel () {
		Ads (false, false, false);
		Make<restartlevel> (out var restart);
		restart.SendMessage ("Start");
		// Set by hand so the check sees the reload of Level1, not a level name left by another
		// test.
		Application.LoadLevel ("Level1");
		Time.timeScale = 0;
		AudioListener.pause = true;
		restart.SendMessage ("OnMouseDown");
		AssertAds (true, false, true);
		Assert.Equal (("Level1", false, 1f), (Application.loadedLevelName, AudioListener.pause, Time.timeScale));
	}

	[Fact]
	public void ExitDialogOpensClosesAndLeaves () {
		Ads (false, false, false);
		var exit = Make<backtomain> (out var exitObject);
		exit.exitGUI = Hidden ("exitGUI");
		exitObject.SendMessage ("Start");
		exitObject.SendMessage ("back");
		Assert.True (exit.exitGUI.activeSelf);
		exitObject.SendMessage ("no");
		// Start, back and no together take the incentivized and video kinds from not ready to
		// ready; yes then uses the incentivized one.
		AssertAds (false, true, true);
		Assert.False (exit.exitGUI.activeSelf);
		Time.timeScale = 0;
		AudioListener.pause = true;
		exitObject.SendMessage ("yes");
		AssertAds (false, false, true);
		Assert.Equal (("mainmenu", false, 1f), (Application.loadedLevelName, AudioListener.pause, Time.timeScale));
	}

	[Fact]
	public void CameraSwitchFollowsTheSelectedBusAndWraps () {
		var cameraSwitch = Make<CameraSwitch> (out var switchObject);
		var cams = Row ("cam");
		(cameraSwitch.cam1, cameraSwitch.cam2, cameraSwitch.cam3, cameraSwitch.cam4, cameraSwitch.cam5) = (cams[0], cams[1], cams[2], cams[3], cams[4]);
		cameraSwitch.objects = new[] { new GameObject ("follow"), cams[0], Hidden ("top") };
		cameraSwitch.text = new Text ();
		// With bus3 selected, the second view is expected to become cam3. With the unknown name
		// truck, two switches wrap back to the follow view, and the next switch shows cam3 again.
		PlayerPrefs.SetString ("selectedbus", "bus3");
		switchObject.SendMessage ("OnEnable");
		Assert.Equal ("follow", cameraSwitch.text.text);
		switchObject.SendMessage ("NextCamera");
		Assert.Equal (new[] { false, true, false }, Array.ConvertAll (cameraSwitch.objects, o => o.activeSelf));
		Assert.Equal ("cam3", cameraSwitch.text.text);
		PlayerPrefs.SetString ("selectedbus", "truck");
		switchObject.SendMessage ("NextCamera");
		switchObject.SendMessage ("NextCamera");
		Assert.Equal (new[] { true, false, false }, Array.ConvertAll (cameraSwitch.objects, o => o.activeSelf));
		switchObject.SendMessage ("NextCamera");
		Assert.Equal ("cam3", cameraSwitch.text.text);
	}

	[Fact]
	public void ResetSetsEveryBusUpright () {
		var reseter = Make<reseter> (out var resetObject);
		var buses = Row ("bus");
		foreach (var bus in buses)
			bus.transform.eulerAngles = new Vector3 (0f, 30f, 12f);
		(reseter.car1, reseter.car2, reseter.car3, reseter.car4, reseter.car5) = (buses[0], buses[1], buses[2], buses[3], buses[4]);
		resetObject.SendMessage ("Ressett");
		Assert.All (buses, bus => Assert.Equal (new Vector3 (0f, 0f, 0f), bus.transform.eulerAngles));
	}

	[Fact]
	public void EachAdButtonShowsTheFirstReadyKindInItsOrder () {
		var exit = new backtomain ();
		exit.exitGUI = new GameObject ("exitGUI");
		var resume = new resume ();
		resume.pausemenu = new GameObject ("pausemenu");
		// The handlers are called directly on objects made with new, so no Start or Awake runs.
		// Ads resets readiness before each button because that state is shared.
		foreach (Action click in new Action[] { new playgame ().OnMouseDown2, exit.no, resume.OnMouseDown }) {
			// With incentivized and video ready, the first click uses the incentivized ad, and
			// later clicks use the video ad until nothing is left.
			Ads (false, true, true);
			click ();
			AssertAds (false, false, true);
			click ();
			click ();
			AssertAds (false, false, false);
		}
		foreach (Action click in new Action[] { new restartlevel ().OnMouseDown, exit.yes, resume.nextlevel }) {
			// With interstitial and video ready, the first click uses the video ad and the second
			// the interstitial.
			Ads (true, false, true);
			click ();
			AssertAds (true, false, false);
			click ();
			AssertAds (false, false, false);
		}
	}
}
