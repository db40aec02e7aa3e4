/*
 * Runs a level countdown, showing minutes and seconds, and fails the level when it runs out by
 * hiding the controls and muting audio. A dialogue shows from one to seven seconds in.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour {
	
	public static bool islevelfailed;
	public GameObject controlPanel;
	public GameObject timeCanvas;
	public GameObject rester;

	public Text timerLabel;
	public GameObject Dialogue;
	public GameObject levelfailedtext;
	
	public float time;
    private int minutes;
    private int seconds;
		private int time2;
	// Use this for initialization
	void Start () {
		// The flag is static and outlives a scene load, so it is cleared here on each start of the
		// scene.
		islevelfailed = false;

		Invoke("Dia",1f);
		Invoke("DiaOff",7f);
	}
	
	// Update is called once per frame
	void Update () {
		if (!islevelfailed) {
						time -= Time.deltaTime;
            // Uses time2 as set on the previous frame: a value of 125 shows as 2:05.
            minutes = time2 / 60;
            seconds = time2 % 60;

				}
				if (time2 >= 0 && !islevelfailed) {
						time2 = (int)time;
						timerLabel.text = string.Format ("{0:0}:{1:00}", minutes, seconds);

				}
				// The int cast truncates toward zero, so time2 stays 0 between 0 and -1 and
				// failure waits until time reaches -1.
				if (time2 < 0 && !islevelfailed) {
		islevelfailed = true;
		levelfailedtext.SetActive(true);
		controlPanel.SetActive (false);
		AudioListener.pause = true;


						timeCanvas.SetActive (false);
						rester.SetActive (false);
				}
		
	}
	void Dia(){
		Dialogue.SetActive(true);
	}
	
	void DiaOff(){
		Dialogue.SetActive(false);
	}
}
