/*
 * Flight behaviours are checked by building small scenes of components on World, setting Input
 * axes, held keys, presses and tilt, advancing simulated time with Run, and asserting on
 * transforms, velocities, UI values and spawned objects. Race assembles the plane that the first
 * test flies: ConstantSpeed and turner share one AudioSource, and a StarterDelay drives the
 * countdown text. The other tests put each behaviour on its own object so each one's movement can
 * be read on its own. Targets, cameras and boxes sit at known coordinates, so the expected angles
 * and screen points can be worked out by hand.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : World
{
	/// <summary>
	/// Race sets both fields, so it must run before a test reads them.
	/// </summary>
	ConstantSpeed speed;
	turner turn;

	/// <summary>
	/// The plane name goes into the static passer first, before any of the components below exist.
	/// </summary>
	void Race(string plane)
	{
		keepDataForNextscene.passer = plane;
		GameObject p = Obj("plane", "bullettarget");
		speed = p.AddComponent<ConstantSpeed>();
		speed.speeder = Add<Slider>("speedslider");
		speed.planesound = p.AddComponent<AudioSource>();
		turn = p.AddComponent<turner>();
		// turner gets ConstantSpeed's AudioSource, so both work on one engine sound.
		turn.planesound = speed.planesound;
		p.AddComponent<Collider>();
		p.AddComponent<Rigidbody>();
		var delay = Add<StarterDelay>("starter");
		delay.timer = Add<Text>("countdown");
		delay.startsound = delay.gameObject.AddComponent<AudioSource>();
		// The start and end sounds are one AudioSource, the one on the starter's own object.
		delay.endsounds = delay.startsound;
	}

	[Fact]
	public void J9_the_plane_holds_through_the_countdown_then_flies_at_its_speed_and_turns_by_tilt()
	{
		// At 9.9 s the countdown already reads "0", yet the plane has not left z 0.
		Race("f16");
		Run(9.9f);
		Assert.Equal("0", GameObject.Find("countdown").GetComponent<Text>().text);
		Assert.Equal(0, speed.transform.position.z, 3);
		Assert.Equal(80, speed.speeder.minValue);
		Assert.Equal(250, speed.speeder.maxValue);
		// At 11 s in all the plane is flying, and the next second is measured from here.
		Run(1.1f);
		float z = speed.transform.position.z;
		Run(1);
		// With the slider at its minimum of 80, one second of flight covers 80 units along z,
		// checked to whole units.
		Assert.Equal(80, speed.transform.position.z - z, 0);
		// A right tilt of 0.5 held for a second should yaw the plane to between 20 and 90, bank it
		// to 300 to 320 (40 to 60 degrees the other way) and carry it to positive x.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Run(1);
		Assert.InRange(speed.transform.eulerAngles.y, 20, 90);
		Assert.InRange(speed.transform.eulerAngles.z, 300, 320);
		Assert.True(speed.transform.position.x > 1);
	}

	[Fact]
	public void J10_axes_and_tilt_roll_pitch_slide_and_steer_and_the_thrust_pushes_forward()
	{
		// Every input is set before the components are added, so their first frame already sees
		// it.
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", 0.5f);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Input.Hold("right alt", true);
		var tilt = Add<tilter>("tilter");
		var flight = Add<FlightControls>("flight");
		var slide = Add<ACCELERATION>("slide");
		var roll = Add<HorizontalRotator>("roll");
		var wheel = Add<WheelSteering>("wheel");
		wheel.Turn = 30;
		wheel.plane = Add<Rigidbody>("plane");
		var thrust = Add<Addforce>("thrust");
		thrust.gameObject.AddComponent<Rigidbody>();
		thrust.thrust = 600;
		thrust.transform.position = new Vector3(100, 0, 0);
		// The run is two frames of 1/60 s, and no component may write to the log under these
		// inputs.
		Run(2 / 60f);
		Assert.Empty(Engine.log);
		// tilter and FlightControls must reach the same pose: 295 on z and 335 on x, that is 65
		// and 25 degrees below zero.
		foreach (Transform t in new[] { tilt.transform, flight.transform })
		{
			Assert.Equal(295, t.localEulerAngles.z, 1);
			Assert.Equal(335, t.localEulerAngles.x, 1);
		}
		// Over 2/60 s, a slide of about 1.65 units and a yaw of 5/3 degree mean about 50 units and
		// 50 degrees per second, and the 6-degree roll means 180 per second.
		Assert.InRange(slide.transform.position.x, 1.6f, 1.7f);
		Assert.Equal(5f / 3, slide.transform.eulerAngles.y, 1);
		Assert.Equal(6, roll.transform.eulerAngles.x, 1);
		// The wheel turns to its set Turn of 30 and gives the plane Rigidbody forward z velocity.
		Assert.Equal(30, wheel.transform.localEulerAngles.y, 1);
		Assert.True(wheel.plane.velocity.z > 0);
		// A thrust of 600 gives z velocity above 0.3 and exactly 0 on x, so the push does not
		// follow the object's position at x 100.
		Assert.True(thrust.GetComponent<Rigidbody>().velocity.z > 0.3f);
		Assert.Equal(0, thrust.GetComponent<Rigidbody>().velocity.x);
	}

	[Fact]
	public void J10_keys_yaw_and_move_space_switches_the_camera_Fire2_the_shield_and_a_right_click_fires_at_the_cursor()
	{
		var yaw = Add<KeyYawRotator>("yaw");
		yaw.speed = 90;
		var mover = Add<KeyForwardMover>("mover");
		var cameras = Add<seitchcamera>("cameras");
		cameras.switcher = Obj("second camera", "Untagged", false);
		var shield = Add<protector>("shield");
		shield.spark = Obj("spark");
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		Box(Obj("target", new Vector3(0, 10, 50)), 4);
		var launcher = Add<MissileLauncher>("launcher");
		launcher.Spawn = Obj("spawn").transform;
		launcher.Missle = Add<Rigidbody>("missile");
		launcher.speed = 30;
		// Worked value: the target's near face is 48 units out (a box of 4 centred at z 50) and 10
		// units up. With a 30-degree half angle, the cursor sits 300·(10/48)/tan 30°, about 108
		// pixels above row 300, near 408.
		Input.mousePosition = new Vector3(400, 300 + 300 * (10f / 48) / (float)System.Math.Tan(System.Math.PI / 6), 0);
		Input.Hold("a", true);
		Input.Hold("z", true);
		Input.Press("space");
		Input.Press("Fire2");
		Input.Press("mouse 1");
		// Over one second at speed 90, holding "a" turns yaw to 270 and holding "z" moves the
		// mover to x 60. The single presses switch the camera, show the spark and fire once.
		Run(1);
		Assert.Equal(270, yaw.transform.eulerAngles.y, 0);
		Assert.Equal(60, mover.transform.position.x, 1);
		Assert.True(cameras.switcher.activeSelf && cameras.switchh);
		Assert.True(shield.spark.activeSelf);
		Rigidbody missile = GameObject.Find("missile(Clone)").GetComponent<Rigidbody>();
		// The clone moves at the launcher's speed of 30 along z, and the spawn point has been
		// tipped upward toward the raised cursor.
		Assert.Equal(30, missile.velocity.z, 0);
		Assert.True(launcher.Spawn.forward.y > 0.1f);
		// A second press of space and Fire2 turns the camera switch and the spark off again within
		// one frame.
		Input.Press("space");
		Input.Press("Fire2");
		Run(1 / 60f);
		Assert.False(cameras.switcher.activeSelf || shield.spark.activeSelf);
	}

	[Fact]
	public void J11_cameras_follow_behind_and_look_at_their_targets_and_markers_track_their_objects_on_screen()
	{
		// The plane sits at height 100, and after three seconds each follower has settled.
		GameObject plane = Obj("plane", new Vector3(0, 100, 0));
		var follow = Add<SmoothFollow>("follow");
		follow.target = plane.transform;
		var look = Add<SmoothLookAt>("look");
		look.target = plane.transform;
		look.transform.position = new Vector3(50, 100, 0);
		var start = Add<startingcamera>("start");
		start.transform.position = new Vector3(0, 100, -20);
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		var sprite = Add<followCameraSprite>("sprite");
		(sprite.FollowingObject, sprite.aspect) = (Obj("thing", new Vector3(10, 0, 100)), Obj("aspect"));
		movething.follow = sprite.FollowingObject;
		var marker = Add<movething>("marker");
		Run(3);
		// SmoothFollow ends 10 units behind the plane on z and 4.5 to 5 units above it, facing
		// mostly along +z.
		Assert.Equal(-10, follow.transform.position.z, 1);
		Assert.InRange(follow.transform.position.y, 104.5f, 105);
		Assert.True(follow.transform.forward.z > 0.8f);
		// look sits 50 units along +x from the plane, so facing the plane means a forward of about
		// (-1, 0, 0).
		Assert.Equal(-1, look.transform.forward.x, 1);
		// startingcamera starts 20 units behind the plane and drifts to x 15 to 36, while the
		// plane stays almost exactly ahead (a dot product above 0.999).
		Assert.InRange(start.transform.position.x, 15, 36);
		Assert.True(Vector3.Dot(start.transform.forward, (plane.transform.position - start.transform.position).normalized) > 0.999f);
		// aspect matches the thing's screen x, and the marker matches both screen x and y; the
		// marker gets its object through the static follow set before it is added.
		Vector3 screen = Camera.main.WorldToScreenPoint(sprite.FollowingObject.transform.position);
		Assert.Equal(screen.x, sprite.aspect.transform.position.x, 2);
		Assert.Equal(screen.x, marker.transform.position.x, 2);
		Assert.Equal(screen.y, marker.transform.position.y, 2);
	}

	[Fact]
	public void J11_the_house_camera_is_on_while_the_plane_is_inside_and_a_renderer_only_while_seen()
	{
		var house = Add<housecamera>("house");
		// house gets a 10-unit box at the origin, and the plane's box starts 50 units in front of
		// it.
		Box(house.gameObject, 10, true);
		house.camera1 = Obj("housecam", "Untagged", false);
		GameObject plane = Obj("plane", new Vector3(0, 0, -50), "bullettarget");
		Box(plane);
		Obj("Main Camera", new Vector3(0, 0, -100), "MainCamera").AddComponent<Camera>();
		var seen = Add<appearanddissaper>("seen");
		seen.gameObject.AddComponent<Renderer>();
		seen.@object = Obj("art");
		seen.@object.AddComponent<Renderer>();
		// Seen from the camera at z -100, the renderer is visible, so state is set and the art
		// renderer is on.
		Run(1 / 60f);
		Assert.True(seen.state && seen.@object.GetComponent<Renderer>().enabled);
		plane.transform.position = Vector3.zero;
		Run(1 / 60f);
		Assert.True(house.camera1.activeSelf);
		// After the plane leaves, camera1 is still on at 0.4 s and off by 0.6 s, so the switch-off
		// waits for a moment inside that window.
		plane.transform.position = new Vector3(0, 0, -50);
		Run(0.4f);
		Assert.True(house.camera1.activeSelf);
		Run(0.2f);
		Assert.False(house.camera1.activeSelf);
		// At z -200 the object is behind the camera at -100, so it is no longer seen and the art
		// renderer goes off.
		seen.transform.position = new Vector3(0, 0, -200);
		Run(1 / 60f);
		Assert.False(seen.state || seen.@object.GetComponent<Renderer>().enabled);
	}
}
