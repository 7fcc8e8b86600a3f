/*
 * Scenario tests for the race scripts, each building only the objects it needs through the World
 * helpers, whose constructor resets the engine, the saved preferences, the random seed and the
 * static speed. Static values such as ConstantSpeed.speed and keepDataForNextscene.passer are set
 * before the first Run, so the first frame already sees them. Time moves only through Run, in
 * frames of 1/60 s, so Run(0.75f) is 45 frames. The race tests go through Race, which registers a
 * scene builder, loads that scene and runs one frame before any hit is sent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : World
{
	[Fact]
	public void J12_a_boost_widens_the_view_runs_at_400_with_burners_then_restores_the_speed_and_narrows()
	{
		// Choosing "f16" is expected to give two boosts, which the first frame shows as "2".
		keepDataForNextscene.passer = "f16";
		ConstantSpeed.speed = 80;
		BoostQ.boost = false;
		var boost = Wired<boosterActivator>("boost");
		// Replaces the camera that Wired made under the field's own name with one named Main
		// Camera.
		boost.somehow = Add<Camera>("Main Camera");
		var burners = Wired<BoostQ>("burners");
		Run(1 / 60f);
		Assert.Equal("2", boost.boostcount.text);
		boost.Caller();
		Assert.False(boost.myButton.activeSelf);
		// After 45 frames the boost should be at its peak: view 100, speed 400, one boost left,
		// and only the rear burners lit.
		Run(0.75f);
		Assert.Equal(100, boost.somehow.fieldOfView);
		Assert.Equal(400, ConstantSpeed.speed);
		Assert.Equal("1", boost.boostcount.text);
		Assert.True(burners.burn3.activeSelf && burners.burn4.activeSelf);
		Assert.False(burners.burn1.activeSelf || burners.burn2.activeSelf);
		// At 3.75 s in, the speed should be back to 80, the value set above and not World's 150.
		Run(3);
		Assert.Equal(80, ConstantSpeed.speed);
		Assert.True(burners.burn1.activeSelf && !burners.burn3.activeSelf);
		Run(1);
		Assert.Equal(60, boost.somehow.fieldOfView);
		Assert.True(boost.myButton.activeSelf);
	}

	[Fact]
	public void Boosts_follow_the_plane_and_an_unknown_plane_keeps_the_count_and_the_speed()
	{
		keepDataForNextscene.passer = "killer";
		var boost = Wired<boosterActivator>("boost");
		Run(1 / 60f);
		// The "killer" plane is expected to give five boosts.
		Assert.Equal(5, boosterActivator.boostnumber);
		// The unknown "spitfire" should keep the count of 5 from the earlier boost and the speed
		// of 123.
		keepDataForNextscene.passer = "spitfire";
		ConstantSpeed.speed = 123;
		var plane = Wired<ConstantSpeed>("plane");
		Wired<boosterActivator>("boost2");
		Run(1 / 60f);
		Assert.Equal(5, boosterActivator.boostnumber);
		Assert.Equal(123, ConstantSpeed.speed);
		Assert.Equal(1, plane.speeder.maxValue);
	}

	[Fact]
	public void A_pickup_adds_one_boost_and_respawns_once_even_when_two_targets_touch_it()
	{
		// Starting from 1, a single collection should read 2.
		boosterActivator.boostnumber = 1;
		var pickup = Wired<speedboost>("pickup");
		Box(pickup.gameObject, 2, true);
		pickup.spawnpoints = new[] { Obj("spot", new Vector3(100, 0, 0)) };
		pickup.booster = Obj("booster", new Vector3(0, 500, 0));
		var collected = Add<boostersscript>("other");
		Box(collected.gameObject, 2, true);
		// Both bullettarget boxes sit at the origin inside the size-2 pickup trigger, so both
		// touch it in the same frame.
		Box(Obj("plane", "bullettarget"));
		Box(Obj("wing", "bullettarget"));
		Run(1 / 60f);
		Assert.Equal(2, boosterActivator.boostnumber);
		// Exactly one booster clone should appear, and it should be at the single spawn point (x
		// 100). The template itself is at y 500 and keeps its own name, so it is not counted.
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == "booster(Clone)" && t.position.x == 100);
		// A destroyed Unity object converts to false, so this checks that the pickup is gone.
		Assert.False(pickup);
		Assert.True(collected);
		Run(1);
		Assert.False(collected);
	}

	[Fact]
	public void A_boost_gap_boosts_once_for_five_seconds_and_restores_the_speed_it_started_with()
	{
		// Using 90 rather than World's 150 shows that the gap restores the speed the plane had
		// when it entered.
		ConstantSpeed.speed = 90;
		var gap = Add<boostgap>("gap");
		gap.somehow = Add<Camera>("Main Camera");
		Box(gap.gameObject, 4, true);
		// The plane starts at z -10, outside the size-4 trigger (±2). It is moved in only after a
		// first frame, so entering happens during a later frame.
		GameObject plane = Obj("plane", new Vector3(0, 0, -10), "bullettarget");
		Box(plane);
		Run(1 / 60f);
		plane.transform.position = Vector3.zero;
		Run(1);
		Assert.Equal(400, ConstantSpeed.speed);
		Assert.False(gap.counter);
		// At 6.5 s in, the 5 s boost has ended, the view is back at 60 and counter is set again.
		Run(5.5f);
		Assert.Equal(90, ConstantSpeed.speed);
		Assert.Equal(60, gap.somehow.fieldOfView);
		Assert.True(gap.counter);
	}

	positionchanger Race(string scene)
	{
		// The builder runs when Engine.Load loads the scene, so each reload builds a fresh set of
		// objects.
		Engine.Register(scene, () =>
		{
			GameObject pos = Obj("pos");
			pos.AddComponent<positionchanger>().pos = pos.AddComponent<Text>();
			pos.AddComponent<changepoints>();
			// The field size shown does not come from these ten controllers: LeslieCurve shows /15
			// and Desert /30.
			for (int i = 0; i < 10; i++) Obj("enemycontroller").AddComponent<killControllers>();
			Obj("SphereCon");
			// 999 seconds keeps the clock from running out during a race.
			Wired<timer>("timer").myTimer = 999;
		});
		// A race that was won leaves timeScale at 0, so it is reset here before the next load.
		Time.timeScale = 1;
		Engine.Load(scene);
		Run(1 / 60f);
		return GameObject.Find("pos").GetComponent<positionchanger>();
	}

	/// <summary>Hits with frames between them, more than the 3 s that a killed enemy lasts between place gains.</summary>
	static void Hits(positionchanger places, int count)
	{
		for (int i = 0; i < count; i++)
		{
			places.gameObject.SendMessage("changed");
			// Each pause is 0.7 s, or 42 frames.
			Run(0.7f);
		}
	}

	[Fact]
	public void J13_hits_gain_places_and_the_first_win_saves_and_shows_this_race_the_total_and_the_reward()
	{
		positionchanger places = Race("MekanTurf");
		Assert.Equal("0 /10", places.pos.text);
		Hits(places, 5);
		// On this circuit, five hits gain one place: "0 /10" becomes "9/10".
		Assert.Equal("9/10", places.pos.text);
		// With 50 hits in all, the player reaches first place. Run(7) then lets the win screen
		// appear.
		Hits(places, 45);
		Run(7);
		timer clock = GameObject.Find("timer").GetComponent<timer>();
		Assert.Equal(0, Time.timeScale);
		Assert.True(clock.realscore.activeSelf && clock.gameovertext.activeSelf && clock.realreward.activeSelf);
		Assert.Equal("500", clock.scoretext.text);
		Assert.Equal("500", clock.totalscoretext.text);
		Assert.Equal("Pos: 1...Congrats!", clock.rewardtext.text);
		Assert.Equal(500, PlayerPrefs.GetInt("keepscoredatascore"));
		// Race builds nothing that handles killer, so the engine log is expected to record that
		// unanswered message.
		Assert.Contains("SendMessage killer has no receiver!", Engine.log);
	}

	[Fact]
	public void The_field_size_and_the_hits_a_place_follow_the_circuit()
	{
		positionchanger places = Race("LeslieCurve");
		Assert.Equal("0 /15", places.pos.text);
		Hits(places, 6);
		Assert.Equal("0 /15", places.pos.text);
		Hits(places, 1);
		Assert.Equal("14/15", places.pos.text);
		Assert.Equal("0 /30", Race("Desert").pos.text);
	}

	[Fact]
	public void The_reward_chain_advances_one_step_a_win_as_the_total_grows_across_races()
	{
		string[] rewards = { "Pos: 1...Congrats!", "You have unlocked the f16 fighter Jet", "Pos: 1...Congrats!", "You have unlocked the Mighty Black Hawk" };
		for (int race = 0; race < 4; race++)
		{
			// Saved preferences persist across reloads within a test, so the total grows: the
			// third race shows 1500.
			Hits(Race("MekanTurf"), 50);
			Run(7);
			timer clock = GameObject.Find("timer").GetComponent<timer>();
			Assert.Equal("500", clock.scoretext.text);
			Assert.Equal((500 * (race + 1)).ToString(), clock.totalscoretext.text);
			Assert.Equal(rewards[race], clock.rewardtext.text);
		}
		Assert.Equal(4, PlayerPrefs.GetInt("unlocker"));
	}

	[Fact]
	public void J14_the_clock_counts_down_and_at_zero_stops_time_with_one_of_three_images_and_the_time_up_panel()
	{
		var clock = Wired<timer>("timer");
		// The display reads "1" after one second. The countdown passes zero during the next 1.1 s.
		clock.myTimer = 2;
		Run(1);
		Assert.Equal("1", clock.scorew.text);
		Assert.False(clock.timeisup.activeSelf);
		Run(1.1f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(clock.timeisup.activeSelf && clock.forthetimer.activeSelf && clock.restart.activeSelf && clock.mainmenu.activeSelf);
		// Which image shows depends on the random seed that World fixes. The test only requires
		// that exactly one is active.
		Assert.Single(new[] { clock.image1, clock.image2, clock.image3 }, i => i.activeSelf);
	}

	[Fact]
	public void Added_time_holds_off_the_timeout_and_the_plus_popup_shows_for_half_a_second()
	{
		var clock = Wired<timer>("timer");
		var adder = Wired<timeadder>("adder");
		// The popup is hidden first, so its later activation must come from Addtime.
		adder.plusfive.SetActive(false);
		clock.myTimer = 1;
		Run(1 / 60f);
		clock.Addtime();
		// The popup should be visible at 0.4 s and gone by 0.6 s.
		Run(0.4f);
		Assert.True(adder.plusfive.activeSelf);
		Run(0.2f);
		Assert.False(adder.plusfive.activeSelf);
		Run(2);
		Assert.Equal(1, Time.timeScale);
		// Well past the original 1 s, time still runs and the clock reads 8.
		Assert.Equal("8", clock.scorew.text);
	}

	lifecontroller Life(float value)
	{
		var life = Wired<lifecontroller>("Life");
		life.mySlider.maxValue = 100;
		life.mySlider.value = value;
		// Every panel starts hidden, so the asserts that follow see only what the script turns on.
		foreach (GameObject panel in new[] { life.over, life.restart, life.texter.gameObject, life.mainmenu, life.tryagain })
			panel.SetActive(false);
		return life;
	}

	[Fact]
	public void J15_an_enemy_ray_on_the_plane_costs_five_life_with_a_pulse()
	{
		lifecontroller life = Life(100);
		var ray = Wired<rayforenemies>("enemy");
		ray.lifebar = life.gameObject;
		Box(Obj("plane", new Vector3(0, 0, 20), "bullettarget"), 2);
		// No damage is expected in the first 50 frames. The 51st frame takes 5 life and sets the
		// pulse scale to 6.
		Run(50 / 60f);
		Assert.Equal(100, life.mySlider.value);
		Run(1 / 60f);
		Assert.Equal(95, life.mySlider.value);
		Assert.Equal(6, life.transform.localScale.x);
		Run(1.6f);
		// The pulse then shrinks, to about 4.1944 after 96 more frames.
		Assert.Equal(4.194444f, life.transform.localScale.x, 4);
	}

	[Fact]
	public void Life_above_zero_only_drops_but_at_zero_the_game_slows_to_a_stop_and_shows_game_over()
	{
		lifecontroller life = Life(3);
		Obj("plane", new Vector3(5, 6, 7));
		// With life above zero, killer only drops it, here from 3 to 0, and time keeps running.
		life.gameObject.SendMessage("killer");
		Assert.Equal(0, life.mySlider.value);
		Run(4);
		Assert.Equal(1, Time.timeScale);
		Assert.False(life.over.activeSelf);
		// A second killer at zero starts the slowdown: half speed after 1.2 s, a full stop after 3
		// more, then the game-over panels and a boom at the plane's height of 6.
		life.gameObject.SendMessage("killer");
		Run(1.2f);
		Assert.Equal(0.5f, Time.timeScale);
		Run(3);
		Assert.Equal(0, Time.timeScale);
		Assert.True(life.over.activeSelf && life.restart.activeSelf && life.texter.gameObject.activeSelf);
		Assert.Equal(6, GameObject.Find("boom(Clone)").transform.position.y);
	}

	[Fact]
	public void A_bomb_slows_the_plane_to_50_for_three_seconds_then_restores_its_speed_and_goes()
	{
		ConstantSpeed.speed = 120;
		var enemy = Add<DistanceToEqualizespeeed>("enemycontroller(Clone)");
		Obj("SphereCon");
		lifecontroller life = Life(100);
		GameObject plane = Obj("plane", new Vector3(0, 0, -10));
		Box(plane);
		var bomb = Wired<RandomBombs>("bomb(Clone)");
		// A maximum of 400 lets the slider hold the restored value of 120.
		bomb.SpeedSlider.maxValue = 400;
		Box(bomb.gameObject, 2, true);
		Run(1 / 60f);
		// The plane enters the bomb trigger in the second frame. The slowdown, the enemy flag, the
		// lights and the loss of 5 life are all expected at once.
		plane.transform.position = Vector3.zero;
		Run(1 / 60f);
		Assert.Equal(50, ConstantSpeed.speed);
		Assert.True(enemy.perm);
		Assert.True(bomb.light2.activeSelf && !bomb.light1.activeSelf);
		Assert.Equal(95, life.mySlider.value);
		Run(3);
		Assert.Equal(120, ConstantSpeed.speed);
		Assert.Equal(120, bomb.SpeedSlider.value);
		Assert.False(enemy.perm);
		// By 6.1 s after the hit, the bomb object should be destroyed.
		Run(3.1f);
		Assert.False(bomb);
	}

	[Fact]
	public void A_negative_barrier_destroys_the_plane_and_a_positive_one_hides_its_object_for_three_seconds()
	{
		var positive = Wired<positivebarrier>("positive");
		Box(positive.gameObject, 2, true);
		// The negative barrier's box is centred at z 50, away from the positive one at the origin,
		// so the plane meets them one at a time.
		Box(Add<negativebarrier>("negative").gameObject, 2, true).center = new Vector3(0, 0, 50);
		GameObject plane = Obj("plane", new Vector3(0, 0, -10));
		Box(plane);
		Run(1 / 60f);
		plane.transform.position = Vector3.zero;
		Run(1 / 60f);
		Assert.False(positive.other.activeSelf);
		Run(3);
		Assert.True(positive.other.activeSelf);
		// Moving the plane into the negative box should destroy it in the next frame.
		plane.transform.position = new Vector3(0, 0, 50);
		Run(1 / 60f);
		Assert.False(plane);
	}
}
