using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : World
{
	ConstantSpeed speed;
	turner turn;

	void Race(string plane)
	{
		keepDataForNextscene.passer = plane;
		GameObject p = Obj("plane", "bullettarget");
		speed = p.AddComponent<ConstantSpeed>();
		speed.speeder = Add<Slider>("speedslider");
		speed.planesound = p.AddComponent<AudioSource>();
		turn = p.AddComponent<turner>();
		turn.planesound = speed.planesound;
		p.AddComponent<Collider>();
		p.AddComponent<Rigidbody>();
		var delay = Add<StarterDelay>("starter");
		delay.timer = Add<Text>("countdown");
		delay.startsound = delay.gameObject.AddComponent<AudioSource>();
		delay.endsounds = delay.startsound;
	}

	[Fact]
	public void J9_the_plane_holds_through_the_countdown_then_flies_at_its_speed_and_turns_by_tilt()
	{
		Race("f16");
		Run(9.9f);
		Assert.Equal(0, speed.transform.position.z, 3);
		Assert.Equal(80, speed.speeder.minValue);
		Assert.Equal(250, speed.speeder.maxValue);
		Run(1.1f);
		float z = speed.transform.position.z;
		Run(1);
		Assert.Equal(80, speed.transform.position.z - z, 0);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Run(1);
		Assert.InRange(speed.transform.eulerAngles.y, 20, 90);
		Assert.InRange(speed.transform.eulerAngles.z, 300, 320);
		Assert.True(speed.transform.position.x > 1);
	}
}
