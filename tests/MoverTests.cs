/*
 * Checks movement by positions after whole seconds of 0.1 s frames. It uses the stub Transform,
 * which moves and turns an object along its own axes.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The run buttons, the movers and the traffic path.
/// </summary>
public class MoverTests : Scene {
	[Theory]
	[InlineData ("Runn", "StopRunn", "Humn", "RunLoop", "Surprised")]
	[InlineData ("Runn1", "StopRunn1", "Human1", "Lift_run", "idlePick")]
	[InlineData ("Chetah", "Stopchetah", "Cheetah", "Run", "Idle")]
	[InlineData ("bearrr", "Stopbaerrr", "bear", "run", "idle4Legs")]
	public void HeldRunButtonRunsItsCharacterAndHoldsTheJoystickUntilReleased (string hold, string release, string character, string run, string idle) {
		PlyrControlC controls = Wired (Add<PlyrControlC> ("Controls"));
		// The character is a public field of PlyrControlC, read by reflection. The Animation is
		// added to the object Wired created, so its clip can be read.
		GameObject runner = (GameObject)typeof (PlyrControlC).GetField (character).GetValue (controls);
		Animation clips = runner.AddComponent<Animation> ();
		Call (controls, hold);
		// After 1 s held, the character is expected at z 2 and y 1, playing its run clip, with the
		// joystick flag chaal cleared.
		Run (1f);
		Assert.False (CnControls.SimpleJoystick.chaal);
		Assert.Equal (run, clips.playing);
		Assert.Equal (2.0, runner.transform.position.z, 3);
		Assert.Equal (1.0, runner.transform.position.y, 3);
		Call (controls, release);
		Assert.True (CnControls.SimpleJoystick.chaal);
		Assert.Equal (idle, clips.playing);
		// After release the character must not move, so z stays at 2.
		Run (1f);
		Assert.Equal (2.0, runner.transform.position.z, 3);
	}

	[Fact]
	public void MoversGoForwardOnTheirOwnAxisWalkFromFiveToSevenSecondsAndTurn () {
		MoveAnimal animal = Add<MoveAnimal> ("Animal");
		// A 90° turn about y takes forward (0, 0, 1) to (1, 0, 0), so a mover going 1 unit a
		// second along its own forward ends at x 1, z 0.
		animal.transform.Rotate (new Vector3 (0f, 90f, 0f));
		PersonMove person = Add<PersonMove> ("Person");
		Rotate wheel = Add<Rotate> ("Wheel");
		wheel.RotateAmount = new Vector3 (0f, 1f, 0f);
		Run (1f);
		Assert.Equal (1.0, animal.transform.position.x, 3);
		Assert.Equal (0.0, animal.transform.position.z, 3);
		// After 1 s the wheel's forward has turned 25° about y, to (sin 25°, 0, cos 25°), which is
		// about (0.423, 0, 0.906).
		Assert.Equal (Math.Sin (25.0 * Math.PI / 180.0), wheel.transform.forward.x, 3);
		Assert.Equal (Math.Cos (25.0 * Math.PI / 180.0), wheel.transform.forward.z, 3);
		// At 4.9 s the person has not moved. By 7.9 s it has walked about 2, with 0.15 slack for
		// frames at either end, and at 9.9 s it has stopped.
		Run (3.9f);
		Assert.Equal (0f, person.transform.position.z);
		Run (3f);
		float walked = person.transform.position.z;
		Assert.Equal (2.0, walked, 0.15);
		Run (2f);
		Assert.Equal (walked, person.transform.position.z);
	}

	[Fact]
	public void TrafficPathGivesTheWorldPositionOfANode () {
		PathTraffic path = Add<PathTraffic> ("Path");
		path.nodes = new [] { Placed ("Node0", 0f, 0f).transform, Placed ("Node1", 3f, 4f).transform };
		// The node placed at x 3, z 4 is expected back as its world position.
		Assert.Equal (new Vector3 (3f, 0f, 4f), path.GetNodepos (1));
	}
}
