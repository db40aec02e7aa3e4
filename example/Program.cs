// Plays Unity's part for one level: builds its objects, wires the scripts' fields as the Inspector
// would, sends the engine's messages and frames, and turns typed lines into button clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Every object made, in creation order; start-up messages, frames and Print walk it in that order,
// and typed lines find objects in it by name.
var objects = new List<GameObject> ();
GameObject Make (string name, bool active = true) {
	var gameObject = new GameObject (name);
	gameObject.SetActive (active);
	objects.Add (gameObject);
	return gameObject;
}

var buses = Enumerable.Range (1, 5).Select (i => Make ("bus" + i)).ToArray ();
var cams = Enumerable.Range (1, 5).Select (i => Make ("cam" + i, false)).ToArray ();
// Tilting every bus gives the reset button something to undo, which shows in Print's bus line.
foreach (var bus in buses)
	bus.transform.eulerAngles = new Vector3 (0f, 30f, 12f);

var cameraSwitch = Make ("camera").AddComponent<CameraSwitch> ();
// Three views: the follow camera starts active, the second slot holds cam1 and the top camera is
// hidden.
cameraSwitch.objects = new[] { Make ("followcam"), cams[0], Make ("topcam", false) };
(cameraSwitch.cam1, cameraSwitch.cam2, cameraSwitch.cam3, cameraSwitch.cam4, cameraSwitch.cam5) = (cams[0], cams[1], cams[2], cams[3], cams[4]);
cameraSwitch.text = Make ("cameralabel").AddComponent<Text> ();

var reset = Make ("reset");
var reseter = reset.AddComponent<reseter> ();
(reseter.car1, reseter.car2, reseter.car3, reseter.car4, reseter.car5) = (buses[0], buses[1], buses[2], buses[3], buses[4]);

var timer = Make ("timer").AddComponent<TimeRequiredScript> ();
timer.time = 10f;
timer.timerLabel = Make ("timerlabel").AddComponent<Text> ();
timer.Dialogue = Make ("dialogue", false);
timer.levelfailedtext = Make ("levelfailed", false);
timer.controlPanel = Make ("controlpanel");
timer.timeCanvas = Make ("timecanvas");
timer.rester = reset;

var pausemenu = Make ("pausemenu", false);
Make ("pause").AddComponent<Pause> ().pausemenu = pausemenu;
var resume = Make ("resume").AddComponent<resume> ();
resume.pausemenu = pausemenu;
resume.levelname = "Level2";
Make ("restart").AddComponent<restartlevel> ();
var exit = Make ("exit").AddComponent<backtomain> ();
exit.exitGUI = Make ("exitdialog", false);
exit.pausemenu = pausemenu;
Make ("menu").AddComponent<playgame> ();

Application.LoadLevel ("Level1");
// The bus is the first command-line argument, or bus1 when none is given, and it is stored before
// the start-up messages go out.
PlayerPrefs.SetString ("selectedbus", args.Length > 0 ? args[0] : "bus1");
// Each message reaches every object, inactive ones too, before the next message is sent, so all
// Awake calls come before any OnEnable.
foreach (var message in new[] { "Awake", "OnEnable", "Start" })
	foreach (var gameObject in objects)
		gameObject.SendMessage (message);
Print ();

string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	// Only a two-word line names an object, and the first object with that name wins.
	var gameObject = words.Length == 2 ? objects.Find (o => o.name == words[0]) : null;
	// The word wait is tested first, so it wins over an object of that name. wait 1.5 plays 90
	// frames of 1/60 s, and wait 0.01 still plays one frame, since 0 < 0.6.
	if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], out float seconds)) {
		for (int i = 0; i < seconds * 60; i++)
			Time.Frame (1f / 60, objects);
	} else if (gameObject != null)
		gameObject.SendMessage (words[1]);
	else {
		// An unrecognised line prints a hint and skips Print, as nothing changed.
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
