// Plays Unity's part for one level: builds its objects, wires the scripts' fields as the Inspector
// would, sends the engine's messages and frames, and turns typed lines into button clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var objects = new List<GameObject> ();
GameObject Make (string name, bool active = true) {
	var gameObject = new GameObject (name);
	gameObject.SetActive (active);
	objects.Add (gameObject);
	return gameObject;
}
T Add<T> (GameObject gameObject) where T : MonoBehaviour, new() => gameObject.AddComponent<T> ();

var buses = Enumerable.Range (1, 5).Select (i => Make ("bus" + i)).ToArray ();
var cams = Enumerable.Range (1, 5).Select (i => Make ("cam" + i, false)).ToArray ();
foreach (var bus in buses)
	bus.transform.eulerAngles = new Vector3 (0f, 30f, 12f);

var cameraSwitch = Add<CameraSwitch> (Make ("camera"));
cameraSwitch.objects = new[] { Make ("followcam"), cams[0], Make ("topcam", false) };
(cameraSwitch.cam1, cameraSwitch.cam2, cameraSwitch.cam3, cameraSwitch.cam4, cameraSwitch.cam5) = (cams[0], cams[1], cams[2], cams[3], cams[4]);
cameraSwitch.text = Add<Text> (Make ("cameralabel"));

var reset = Make ("reset");
var reseter = Add<reseter> (reset);
(reseter.car1, reseter.car2, reseter.car3, reseter.car4, reseter.car5) = (buses[0], buses[1], buses[2], buses[3], buses[4]);

var timer = Add<TimeRequiredScript> (Make ("timer"));
timer.time = 10f;
timer.timerLabel = Add<Text> (Make ("timerlabel"));
timer.Dialogue = Make ("dialogue", false);
timer.levelfailedtext = Make ("levelfailed", false);
timer.controlPanel = Make ("controlpanel");
timer.timeCanvas = Make ("timecanvas");
timer.rester = reset;

var pausemenu = Make ("pausemenu", false);
Add<Pause> (Make ("pause")).pausemenu = pausemenu;
var resume = Add<resume> (Make ("resume"));
resume.pausemenu = pausemenu;
resume.levelname = "Level2";
Add<restartlevel> (Make ("restart"));
var exit = Add<backtomain> (Make ("exit"));
exit.exitGUI = Make ("exitdialog", false);
exit.pausemenu = pausemenu;
Add<playgame> (Make ("menu"));

Application.LoadLevel ("Level1");
PlayerPrefs.SetString ("selectedbus", args.Length > 0 ? args[0] : "bus1");
foreach (var message in new[] { "Awake", "OnEnable", "Start" })
	foreach (var gameObject in objects)
		gameObject.SendMessage (message);
Print ();

string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	var gameObject = words.Length == 2 ? objects.Find (o => o.name == words[0]) : null;
	if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], out float seconds)) {
		for (int i = 0; i < seconds * 60; i++)
			Time.Frame (1f / 60, objects);
	} else if (gameObject != null)
		gameObject.SendMessage (words[1]);
	else {
		Console.WriteLine ("Unknown line, type OBJECT METHOD or wait SECONDS: " + line);
		continue;
	}
	Print ();
}

void Print () {
	Console.WriteLine ("active: " + string.Join (" ", objects.Where (o => o.activeSelf).Select (o => o.name)));
	Console.WriteLine ("camera label: " + cameraSwitch.text.text + "  timer label: " + timer.timerLabel.text);
	Console.WriteLine ("buses: " + string.Join (" ", buses.Select (b => b.transform.eulerAngles)));
	Console.WriteLine ("timeScale " + Time.timeScale + "  audio paused " + AudioListener.pause + "  level " + Application.loadedLevelName + "  savedlevel " + PlayerPrefs.GetString ("savedlevel"));
}
