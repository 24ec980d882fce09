/*
 * Runs the General, Timerr, Tiger, Bear, Enemy5, TrigGameover, Level and Source scripts through
 * Scene's helpers. Each test builds the scripts it needs, fills their fields with Wired, steps 0.1
 * s frames with Run, and checks what shows with On and Off. Setting Time.timeScale to 0 makes
 * Engine.Step hand the scripts a deltaTime of 0, which is how the tests check that paused time
 * does not count. The ad counts come from the stub ad script, which shows an interstitial only
 * after Reqqq has prepared one.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The switch to driving, pause and settings, cameras, the countdown, the cutscenes,
/// crashes, checkpoints and deliveries.
/// </summary>
public class DrivingTests : Scene {
	[Fact]
	public void CutsceneSignalSwitchesToDrivingAndTheTaskTextHidesAfterFourScaledSeconds () {
		General general = Wired (Add<General> ("General"));
		// One frame runs Start, which is expected to leave the cutscene view: the driving canvas,
		// camera and task text hidden, and the movie camera on.
		Run (0.1f);
		Off (general.rcccanvas, general.rcccamera, general.Tasktext);
		On (general.moviecamera);
		// Raising Tiger's flag marks the end of the cutscene; General is expected to clear it
		// again, so the switch happens once.
		Tiger.gamechalooo = true;
		Run (0.1f);
		On (general.rcccanvas, general.rcccamera, general.Tasktext);
		Off (general.moviecamera);
		Assert.True (General.timerr && General.challl);
		Assert.False (Tiger.gamechalooo);
		// With timeScale 0 each frame's deltaTime is 0, so these 5 s must not count toward the
		// task text's 4 s.
		Time.timeScale = 0f;
		Run (5f);
		On (general.Tasktext);
		Time.timeScale = 1f;
		// 3.8 scaled seconds keep the text; 0.2 more reach 4.0 and hide it.
		Run (3.8f);
		On (general.Tasktext);
		Run (0.2f);
		Off (general.Tasktext);
	}

	[Fact]
	public void GeneralPauseShowsTheAdAndStopsTimeAndTheJeepUntilResumed () {
		General general = Wired (Add<General> ("General"));
		// The stub shows only an interstitial that Reqqq prepared, so without this line shown
		// would stay 0.
		ad.Reqqq ();
		general.Pausee ();
		Assert.Equal (1, ad.shown);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (car.enabled);
		On (general.pausepanel);
		general.Resum ();
		Assert.Equal (1f, Time.timeScale);
		Assert.True (car.enabled);
		Off (general.pausepanel);
		// Restart is expected to reload the current scene, so a level of 3 stays 3, and to restore
		// timeScale from 0 to 1.
		Application.loadedLevel = 3;
		Time.timeScale = 0f;
		general.Restart ();
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
		Time.timeScale = 0f;
		general.Mainmenu ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
	}

	[Theory]
	[InlineData (typeof (Genral3))]
	[InlineData (typeof (Genral4))]
	[InlineData (typeof (QUEST))]
	public void PauseAlsoPausesAudioAndEveryWayOutRestoresIt (Type script) {
		// The three scripts share no type, so they are added by Type, and their methods and
		// pausepanel field are reached by reflection.
		MonoBehaviour scene = Wired (Add (script));
		GameObject pausepanel = (GameObject)script.GetField ("pausepanel").GetValue (scene);
		Run (0.1f);
		ad.Reqqq ();
		Call (scene, "Pausee");
		Assert.Equal (1, ad.shown);
		Assert.True (AudioListener.pause);
		Assert.Equal (0f, Time.timeScale);
		On (pausepanel);
		Call (scene, "Resum");
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		Off (pausepanel);
		Application.loadedLevel = 4;
		// Pausing again before Restart and before Mainmenu checks that each way out also lifts the
		// audio pause and the stopped time.
		Call (scene, "Pausee");
		Call (scene, "Restart");
		Assert.Equal (4, Application.loadedLevel);
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		Call (scene, "Pausee");
		Call (scene, "Mainmenu");
		Assert.Equal (0, Application.loadedLevel);
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void SettingsFreezeTheJeepAndEachSteeringModeResumes () {
		General general = Wired (Add<General> ("General"));
		// Settings are expected to stop time and disable the car. Each steering choice turns both
		// back on: Stering with steeringWheelControl set, Arrow with it cleared.
		general.Seting ();
		Assert.False (car.enabled);
		Assert.Equal (0f, Time.timeScale);
		On (general.settingpanel);
		general.Stering ();
		Assert.True (car.enabled && car.steeringWheelControl);
		Assert.Equal (1f, Time.timeScale);
		Off (general.settingpanel);
		general.Seting ();
		general.Arrow ();
		Assert.True (car.enabled);
		Assert.False (car.steeringWheelControl);
		Assert.Equal (1f, Time.timeScale);
		Off (general.settingpanel);
	}

	[Fact]
	public void CameraChangeKeepsExactlyOneCameraOn () {
		General general = Wired (Add<General> ("General"));
		// Wired leaves both cameras on, so the inner one is hidden first, to start from exactly
		// one camera on.
		general.inercamera.SetActive (false);
		general.Camerachange ();
		Off (general.rcccamera);
		On (general.inercamera);
		general.Camerachange ();
		On (general.rcccamera);
		Off (general.inercamera);
	}

	/// <summary>
	/// Builds a Timerr with its texts and game-over panel wired; the panel starts hidden so that a
	/// later On proves the script showed it.
	/// </summary>
	Timerr Countdown (float seconds) {
		Timerr countdown = Wired (Add<Timerr> ("Timerr"));
		countdown.timer = seconds;
		countdown.gameoverpanel.SetActive (false);
		return countdown;
	}

	[Fact]
	public void CountdownRunsOnceRaisedTurnsRedBelowTenAndEndsTheGameBelowZero () {
		Timerr countdown = Countdown (12f);
		// Without General.timerr the countdown holds at 12; once the flag is raised, one second
		// takes it to 11.
		Run (1f);
		Assert.Equal ("12", countdown.Text.text);
		General.timerr = true;
		Run (1f);
		Assert.Equal ("11", countdown.Text.text);
		Assert.NotEqual (Color.red, countdown.Text.color);
		// 1.5 s more bring the timer to about 9.5, below ten, so the text turns red.
		Run (1.5f);
		Assert.Equal (Color.red, countdown.Text.color);
		// The last 10 s pass zero; the test expects the game-over panel, both texts disabled and
		// time stopped.
		Run (10f);
		On (countdown.gameoverpanel);
		Assert.False (countdown.Text.enabled || countdown.Text2.enabled);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void CountdownHoldsWhilePausedAndEndsTheGameOnce () {
		Timerr countdown = Countdown (1f);
		General.timerr = true;
		// Every paused frame has a deltaTime of 0, so the timer is expected to stay exactly 1.
		Time.timeScale = 0f;
		Run (5f);
		Assert.Equal (1f, countdown.timer);
		Time.timeScale = 1f;
		// 1.2 s of running time pass zero. The panel is then hidden and time restarted, and 2 s
		// more must neither show it nor stop time again.
		Run (1.2f);
		On (countdown.gameoverpanel);
		countdown.gameoverpanel.SetActive (false);
		Time.timeScale = 1f;
		Run (2f);
		Off (countdown.gameoverpanel);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void TigerCutsceneEndsAtTenSecondsAndTheTruckHittingItEndsTheGame () {
		Tiger tiger = Wired (Add<Tiger> ("Tiger"));
		tiger.gameoverpanel.SetActive (false);
		// At 8.2 s the bear is expected to play die while the tiger plays nothing yet. At 9.2 s
		// the tiger plays idle2Legs, and by 10.1 s Tigger is gone and the flag is raised.
		Run (8.2f);
		Assert.Equal ("die", tiger.bearanimation.playing);
		Assert.Null (tiger.Tigeranim.playing);
		Run (1f);
		Assert.Equal ("idle2Legs", tiger.Tigeranim.playing);
		Assert.NotNull (GameObject.Find ("Tigger"));
		Assert.False (Tiger.gamechalooo);
		Run (0.9f);
		// GameObject.Find searches only Engine's list, which drops a destroyed object at the end
		// of the frame.
		Assert.Null (GameObject.Find ("Tigger"));
		Assert.True (Tiger.gamechalooo);
		ad.Reqqq ();
		// The truck hitting the tiger is expected to show the prepared ad, disable the car, stop
		// time and show the game-over panel.
		Engine.Touch (Tagged ("Truck"), tiger.gameObject);
		Assert.Equal (1, ad.shown);
		Assert.False (car.enabled);
		Assert.Equal (0f, Time.timeScale);
		On (tiger.gameoverpanel);
		// The jeep's removal takes effect at the end of a frame, so one step runs, even with time
		// stopped, before checking that it is gone.
		Run (0.1f);
		Assert.Null (GameObject.Find ("jeep"));
	}

	/// <summary>
	/// The Bear and Enemy5 tests share this check, and their cutscene lasts 3 s. After 1 s, a 5 s
	/// pause that must not count and 1.8 s more, 2.8 scaled seconds have passed and the cutscene
	/// still shows; 0.4 s more pass 3 s, the script raises its flag and General switches.
	/// </summary>
	void HandsOverToDrivingAfterThreeScaledSeconds () {
		General general = Wired (Add<General> ("General"));
		Run (1f);
		Time.timeScale = 0f;
		Run (5f);
		Time.timeScale = 1f;
		Run (1.8f);
		Off (general.rcccanvas, general.rcccamera, general.Tasktext);
		Run (0.4f);
		On (general.rcccanvas, general.rcccamera, general.Tasktext);
		Off (general.moviecamera);
		Assert.True (General.timerr);
	}

	[Fact]
	public void BearCutsceneHandsOverToDriving () {
		Add<Bear> ("Bear").timer = 3f;
		HandsOverToDrivingAfterThreeScaledSeconds ();
	}

	[Fact]
	public void Enemy5CutsceneHandsOverToDriving () {
		Add<Enemy5> ("Enemy5").timer = 3f;
		HandsOverToDrivingAfterThreeScaledSeconds ();
	}

	[Fact]
	public void ObstacleEndsTheGameForAHumanWithoutTheAdAndForTheTruckWithIt () {
		// A human touching the obstacle is expected to end the game without the ad and to leave
		// the car enabled. The truck doing the same also shows the ad and disables the car, and
		// the jeep is gone after a frame.
		TrigGameover obstacle = Wired (Add<TrigGameover> ("Obstacle"));
		obstacle.gameoverpanel.SetActive (false);
		ad.Reqqq ();
		Engine.Touch (Tagged ("Human"), obstacle.gameObject);
		On (obstacle.gameoverpanel);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (0, ad.shown);
		Assert.True (car.enabled);
		obstacle.gameoverpanel.SetActive (false);
		Engine.Touch (Tagged ("Truck"), obstacle.gameObject);
		On (obstacle.gameoverpanel);
		Assert.Equal (1, ad.shown);
		Assert.False (car.enabled);
		Run (0.1f);
		Assert.Null (GameObject.Find ("jeep"));
	}

	[Fact]
	public void DeliveryPlaysTheDoorCutsceneThenHandsBackAndAdvancesTheCheckpoint () {
		Level level = Wired (Add<Level> ("Level"));
		// With the arrow at the origin, the first checkpoint lies straight along z and the second
		// along x, so the arrow's forward shows which one it points at.
		level.checkpoints = new [] { Placed ("Checkpoint1", 0f, 10f), Placed ("Checkpoint2", 10f, 0f) };
		level.checkpoints [1].SetActive (false);
		Source source = Add<Source> ("Source");
		// The truck is set before Wired, which fills only empty fields, so it keeps its tag,
		// collider and Rigidbody.
		source.truck = Tagged ("Truck");
		source.truck.AddComponent<Rigidbody> ();
		Wired (source);
		Run (0.1f);
		On (level.checkpoints [0]);
		Off (level.checkpoints [1]);
		Assert.Equal (1.0, level.Arow.transform.forward.z, 3);
		// Entering the delivery point is expected to hide the truck, the driving camera and the
		// driver. It also shows the second jeep, the movie camera and the doctor, and plays the
		// door's default clip.
		Engine.Enter (source.truck, source.gameObject);
		Off (source.truck, source.rcccamera, source.Driver);
		On (source.jeep2, source.moviecamera, source.Doctor);
		Assert.Equal ("default", source.DoorAnimation.playing);
		// At 13.8 s the cutscene still runs. By 14.1 s the view is handed back, the door is
		// stopped, Level.counter is 1, the delivery point is destroyed and the second checkpoint
		// shows.
		Run (13.8f);
		Off (source.truck);
		Run (0.3f);
		On (source.truck, source.rcccamera, source.Driver);
		Off (source.jeep2, source.moviecamera, source.Doctor);
		Assert.Null (source.DoorAnimation.playing);
		Assert.Equal (1, Level.counter);
		Assert.Null (GameObject.Find ("Source"));
		Off (level.checkpoints [0]);
		On (level.checkpoints [1]);
		Assert.Equal (1.0, level.Arow.transform.forward.x, 3);
	}
}
