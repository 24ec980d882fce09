// The start: plays the host's part for the first driving level. It builds the level's objects as
// its scene would, steps frames of 0.1 s and prints what happens.
using System;
using UnityEngine;
using UnityEngine.UI;

// Simulated seconds since the first frame. It is kept here only for the printed time stamps,
// because Engine.Step keeps no clock of its own.
float clock = 0f;
void Say (string what) { Console.WriteLine ("{0,5:0.0} s  {1}", clock, what); }
// Steps 0.1 s frames until the condition holds, but stops once the clock reaches 60 s, so a
// condition that never comes cannot loop for ever; the next Say then prints anyway.
void Until (Func<bool> done) {
	while (!done () && clock < 60f) {
		Engine.Step (0.1f);
		clock += 0.1f;
	}
}
GameObject Make (string name) { return new GameObject (name); }
// Lists each object as "name on" or "name off" by its own active flag.
string Shown (params GameObject[] objects) {
	return string.Join (", ", Array.ConvertAll (objects, o => o.name + (o.activeInHierarchy ? " on" : " off")));
}

// The scripts find the ad object by the name "Admob" and the car by "jeep", so these two names
// must stay as they are.
new GameObject ("Admob").AddComponent<GoogleMobileAdsDemoScript> ();
Make ("jeep").AddComponent<RCCCarControllerV2> ();

General general = Make ("General").AddComponent<General> ();
general.pausepanel = Make ("pausepanel");
general.settingpanel = Make ("settingpanel");
general.rcccanvas = Make ("rcccanvas");
general.Tasktext = Make ("Tasktext");
general.rcccamera = Make ("rcccamera");
general.moviecamera = Make ("moviecamera");
general.inercamera = Make ("inercamera");
// One hidden game-over panel is shared by Tiger and Timerr, so either of them can show it.
GameObject gameover = Make ("gameoverpanel");
gameover.SetActive (false);

Tiger tiger = Make ("Tiger").AddComponent<Tiger> ();
tiger.Tigger = Make ("Tigger");
tiger.gameoverpanel = gameover;
tiger.bearanimation = Make ("bear").AddComponent<Animation> ();
tiger.Tigeranim = Make ("tiger").AddComponent<Animation> ();

Timerr timerr = Make ("Timerr").AddComponent<Timerr> ();
timerr.timer = 60f;
timerr.Text = Make ("Time").AddComponent<Text> ();
timerr.Text2 = Make ("Timelabel").AddComponent<Text> ();
timerr.gameoverpanel = gameover;

Level level = Make ("Level").AddComponent<Level> ();
level.Arow = Make ("Arow");
level.checkpoints = new GameObject[] { Make ("Checkpoint1"), Make ("Checkpoint2") };
level.checkpoints [0].transform.position = new Vector3 (0f, 0f, 50f);
level.checkpoints [1].transform.position = new Vector3 (50f, 0f, 50f);
// Only the first checkpoint shows at the start; the second waits for a delivery.
level.checkpoints [1].SetActive (false);

Source source = Make ("Source").AddComponent<Source> ();
source.transform.position = level.checkpoints [0].transform.position;
source.truck = Make ("Truck");
source.truck.tag = "Truck";
// Engine.Enter hands the Source the truck's collider, found with GetComponent, so the truck needs
// one.
source.truck.AddComponent<BoxCollider> ();
source.truck.AddComponent<Rigidbody> ();
source.DoorAnimation = Make ("Door").AddComponent<Animation> ();
source.Driver = Make ("Driver");
source.Doctor = Make ("Doctor");
source.Doctor.SetActive (false);
source.jeep2 = Make ("jeep2");
source.jeep2.SetActive (false);
source.moviecamera = general.moviecamera;
source.rcccamera = general.rcccamera;
source.deadwolf = Make ("deadwolf");
source.carwolf = Make ("carwolf");
source.particlesystem = Make ("particlesystem");

// The first Engine.Step calls every Start before any Update, so the scripts set up the cutscene
// view before anything is printed.
Engine.Step (0.1f);
clock = 0.1f;
Say ("the cutscene starts: " + Shown (general.moviecamera, general.rcccanvas, general.rcccamera, general.Tasktext));
Until (() => tiger.bearanimation.playing == "die");
Say ("the bear plays die");
Until (() => tiger.Tigeranim.playing == "idle2Legs");
Say ("the tiger plays idle2Legs");
Until (() => GameObject.Find ("Tigger") == null);
Say ("Tigger is gone and the cutscene ends");
// In the tests General switches to driving on the frame after Tiger raises its flag, so this waits
// a step more.
Until (() => general.rcccamera.activeInHierarchy);
Say ("driving: " + Shown (general.moviecamera, general.rcccanvas, general.rcccamera, general.Tasktext) + "; countdown running " + General.timerr);
Until (() => !general.Tasktext.activeInHierarchy);
Say ("Tasktext hides; the countdown shows " + timerr.Text.text);
Until (() => clock > 20f);
Say ("the countdown shows " + timerr.Text.text);
// OnTriggerEnter goes first to the Source's scripts with the truck's collider, then to the
// truck's, which has none.
Engine.Enter (source.truck, source.gameObject);
Say ("the truck enters the delivery point: " + Shown (source.truck, source.jeep2, general.moviecamera, source.Doctor) + "; the door plays " + source.DoorAnimation.playing);
// The delivery test expects the hand-back between 13.8 and 14.1 s after the truck enters.
Until (() => Level.counter == 1);
Say ("hand-back: " + Shown (source.truck, source.jeep2, general.rcccamera, source.Doctor) + "; Level.counter " + Level.counter);
// The arrow is then expected to point toward the second checkpoint, as in the delivery test.
Until (() => level.checkpoints [1].activeInHierarchy);
Say (Shown (level.checkpoints) + "; the arrow points " + level.Arow.transform.forward + "; the countdown shows " + timerr.Text.text);
