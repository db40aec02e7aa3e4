/*
 * Pauses the game when its object is clicked, freezing time and audio and showing the pause menu.
 */
using UnityEngine;



public class Pause : MonoBehaviour {

	

	private float deltaTime = 0.0f;
	public GameObject pausemenu;
	private static string outputMessage = string.Empty;  

public static string OutputMessage  

{  

    set { outputMessage = value; }  

}  

	// Use this for initialization

	void Start () {
	}

	

	// Update is called once per frame
	void Update () {
	
		// Moves the average 10% toward the latest frame time: starting from 0, a 0.02 s frame
		// gives 0.002.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	
	}
	

	public void OnMouseDown() {
		AudioListener.pause = true;
		 pausemenu.SetActive(true);
				Time.timeScale = 0;
		}
	void timegap(){
		Time.timeScale = 0;
	}
	
}
