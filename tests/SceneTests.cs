/*
 * Builds the scene scripts Genral2 to Genral5, Quest5 and Quest2desti with the Checkpoint and Fox
 * scripts, and checks the timed swaps of objects, cameras and canvases. Collisions and triggers go
 * through Engine.Touch and Engine.Enter, which skip an inactive target, so each test sends them
 * only while the receiving object shows. Checkpoint.canvaschalao and Quest5.abc are cleared by
 * Scene's constructor, and Fox.abc by Fox.Start.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The opening shot and checkpoint, the wolf, rhino and fox, and deer scenes,
/// and the destination.
/// </summary>
public class SceneTests : Scene {
	/// <summary>
	/// The human gets a tag and a collider so the Checkpoint's tag check passes. Chkpoint is set
	/// before Wired, so it is not replaced, and human3 starts hidden.
	/// </summary>
	Genral2 Opening () {
		Genral2 opening = Add<Genral2> ("Genral2");
		opening.Human = Tagged ("Human");
		opening.Chkpoint = Add<Checkpoint> ("Chkpoint").gameObject;
		Wired (opening).human3.SetActive (false);
		return opening;
	}

	[Fact]
	public void OpeningShotThenTheHumanAtTheCheckpointSwapsTheHumansFourSecondsLater () {
		Genral2 opening = Opening ();
		// The opening shot is expected to last 5 s. At 4.9 s the human, canvas and checkpoint are
		// hidden and the shot's camera is on; at 5.1 s it is the other way round.
		Run (4.9f);
		Off (opening.Human, opening.Canvas, opening.Chkpoint);
		On (opening.camera);
		Run (0.2f);
		On (opening.Human, opening.Canvas, opening.Chkpoint);
		Off (opening.camera);
		// Checkpoint sees the "Human" tag, raises canvaschalao and hides itself.
		Engine.Enter (opening.Human, opening.Chkpoint);
		Off (opening.Chkpoint);
		// The humans are expected to swap 4 s later: human3 is still hidden at 3.9 s and shown
		// with the canvas at 4.1 s.
		Run (3.9f);
		Off (opening.human3);
		Run (0.2f);
		Off (opening.deer2, opening.human2);
		On (opening.human3, opening.Canvas);
	}

	[Fact]
	public void SkipEndsTheOpeningAtOnceAndTheCheckpointIgnoresOtherTags () {
		Genral2 opening = Opening ();
		Run (1f);
		opening.Skip ();
		On (opening.Human, opening.Canvas, opening.Chkpoint);
		Off (opening.camera);
		// Checkpoint acts only on the "Human" tag, so a truck leaves it showing and the flag down.
		Engine.Enter (Tagged ("Truck"), opening.Chkpoint);
		On (opening.Chkpoint);
		Assert.False (Checkpoint.canvaschalao);
	}

	[Fact]
	public void WolfSkipHandsOverToTheTruckAndTheDestinationShowsTwoSecondsLater () {
		Genral3 wolf = Wired (Add<Genral3> ("Genral3"));
		// The Animation and collider are added after Wired to the wolf object it created, so the
		// skip can play the death clip and disable the collider.
		Animation death = wolf.Wolf.AddComponent<Animation> ();
		BoxCollider body = wolf.Wolf.AddComponent<BoxCollider> ();
		wolf.stdestination.SetActive (false);
		wolf.Array.SetActive (false);
		wolf.Truck.SetActive (false);
		Run (0.1f);
		wolf.Skipp ();
		Assert.Equal ("4LegsDeath", death.playing);
		Assert.False (body.enabled);
		// car.gameObject is the jeep made by Scene, which the skip is expected to hide.
		Off (car.gameObject, wolf.normalcanvas, wolf.shooting);
		On (wolf.Truck, wolf.rcccanvas);
		// The destination and arrow are expected 2 s after the skip: hidden at 1.9 s, shown at 2.1
		// s, with the death clip stopped by then.
		Run (1.9f);
		Off (wolf.stdestination, wolf.Array);
		Run (0.2f);
		On (wolf.stdestination, wolf.Array);
		Assert.Null (death.playing);
		wolf.Quest3 ();
		Assert.Equal (5, Application.loadedLevel);
	}

	Genral4 RhinoAndFox () {
		Genral4 scene = Add<Genral4> ("Genral4");
		scene.Rhino = Tagged ("Rhino");
		// The rhino is set before Wired, so it keeps its tag and collider.
		Wired (scene).Destination1.SetActive (false);
		scene.Array.SetActive (false);
		Add<Fox> ("Fox");
		// One frame runs Fox.Start, which clears abc and xyz.
		Run (0.1f);
		return scene;
	}

	[Fact]
	public void RhinoReachingTheFoxHandsOverToTheTruckSevenSecondsLater () {
		Genral4 scene = RhinoAndFox ();
		// Fox raises abc on a collision from the "Rhino" tag. The hand-over is expected 7 s later:
		// not yet at 6.9 s, done at 7.1 s.
		Engine.Touch (scene.Rhino, GameObject.Find ("Fox"));
		Run (6.9f);
		Off (scene.Truck, scene.Destination1);
		Run (0.2f);
		On (scene.Truck, scene.Destination1, scene.Array, scene.rcccanvas);
		Off (scene.Rhino, scene.foxcamera, scene.normalcanvas);
		scene.Quest3 ();
		Assert.Equal (5, Application.loadedLevel);
		scene.Quest4 ();
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void SkippedFoxSceneHandsOverAtOnceAndIgnoresTheRhinoUntilBuiltAfresh () {
		Genral4 scene = RhinoAndFox ();
		scene.Skipp ();
		On (scene.Truck, scene.Destination1, scene.Array, scene.rcccanvas);
		Off (scene.Rhino, scene.foxcamera, scene.normalcanvas);
		// The skip hid the rhino, and Touch ignores an inactive object, so it is shown again
		// first. Fox raises abc only while xyz is false, so abc staying false shows the skip
		// blocked the rhino.
		scene.Rhino.SetActive (true);
		Engine.Touch (scene.Rhino, GameObject.Find ("Fox"));
		Assert.False (Fox.abc);
		// Engine.Reset leaves static flags as they were; the new Fox's Start clears them, so the
		// rhino counts again.
		Engine.Reset ();
		scene = RhinoAndFox ();
		Engine.Touch (scene.Rhino, GameObject.Find ("Fox"));
		Assert.True (Fox.abc);
	}

	[Fact]
	public void LionHittingTheDeerRunsTheChaseToTheHumanSwapAtFourSeconds () {
		Quest5 chase = Add<Quest5> ("deer");
		// The chase script sits on the deer itself, so its Animation, collider, Rigidbody and
		// MoveAnimal are added to that object after Wired.
		chase.deer = chase.gameObject;
		chase.Tiger = Tagged ("Lion");
		Animation jump = chase.Tiger.AddComponent<Animation> ();
		Wired (chase);
		Animation run = chase.gameObject.AddComponent<Animation> ();
		BoxCollider body = chase.gameObject.AddComponent<BoxCollider> ();
		Rigidbody rigidbody = chase.gameObject.AddComponent<Rigidbody> ();
		chase.gameObject.AddComponent<MoveAnimal> ();
		foreach (GameObject o in new [] { chase.normalcanvas, chase.deer1, chase.human, chase.Destination1 })
			o.SetActive (false);
		// MoveAnimal moves the deer 1 unit a second, so the deer reaches z 1 before the lion
		// touches it.
		Run (1f);
		Engine.Touch (chase.Tiger, chase.gameObject);
		Run (0.1f);
		Assert.False (body.enabled);
		Assert.True (rigidbody.isKinematic);
		Run (0.2f);
		Assert.Equal ("Jump", jump.playing);
		float stood = chase.transform.position.z;
		// z 1.1 means the deer moved for 11 frames, the 10 before the touch and one after, and
		// then stopped, as the next check confirms.
		Assert.Equal (1.1, stood, 3);
		Run (0.5f);
		Assert.Equal (stood, chase.transform.position.z);
		Assert.Equal ("run_death", run.playing);
		// The swap is expected 4 s after the touch, and 0.1 + 0.2 + 0.5 + 3.3 gives 4.1 s.
		Run (3.3f);
		On (chase.normalcanvas, chase.deer1, chase.human, chase.Destination1);
		Off (chase.shotingcanvas, chase.gameObject, chase.deercamera, chase.Tiger);
	}

	[Fact]
	public void DeerSkipReachesTheChaseEndAndTheCheckpointSwapsTheHumanFourSecondsLater () {
		Genral5 scene = Wired (Add<Genral5> ("Genral5"));
		foreach (GameObject o in new [] { scene.deer1, scene.human, scene.Destination1, scene.human3 })
			o.SetActive (false);
		// The skip is expected to clear Quest5.abc.
		Quest5.abc = true;
		scene.Skipp ();
		Assert.False (Quest5.abc);
		Off (scene.deer, scene.shotingcanvas, scene.Cheetah, scene.deercamera);
		On (scene.deer1, scene.Destination1, scene.normalcanvas, scene.human);
		// A separate Checkpoint raises canvaschalao for Genral5, which swaps the humans 4 s later:
		// deer1 and human2 still show at 3.9 s, and human3 and the canvas show at 4.1 s.
		Engine.Enter (Tagged ("Human"), Add<Checkpoint> ("Checkpoint").gameObject);
		Run (3.9f);
		On (scene.deer1, scene.human2);
		Run (0.2f);
		Off (scene.deer1, scene.human2);
		On (scene.human3, scene.Canvas);
		// Nextlevel is expected to load scene 9 and to restore time from 0.
		Time.timeScale = 0f;
		scene.Nextlevel ();
		Assert.Equal (9, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void TruckAtTheDestinationStopsTheGameUntilOk () {
		Quest2desti destination = Wired (Add<Quest2desti> ("Destination"));
		destination.Okpanel.SetActive (false);
		destination.fox1.SetActive (false);
		destination.array1.SetActive (false);
		// A truck entering the destination is expected to stop time and audio and show the OK
		// panel. OKbtn resumes both and swaps the fox and the arrow for their second copies.
		Engine.Enter (Tagged ("Truck"), destination.gameObject);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (AudioListener.pause);
		On (destination.Okpanel);
		destination.OKbtn ();
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);
		Off (destination.Okpanel, destination.Fox, destination.Array, destination.checkingpoint);
		On (destination.fox1, destination.array1);
	}
}
