/*
 * Pause, map, score and challenge behaviours are checked by calling their public handlers and
 * asserting on Time.timeScale, panel activeSelf flags, texts, slider values, camera positions and
 * the log. menus.menu chooses which panels show at start, and values 1 and 0 give opposite sets.
 * Scenes built through Engine.Register and entered with Engine.Load show that a restart replaces
 * the objects and that each load lands a frame after the call. The map tests trace pan and zoom
 * steps of 200 along the world axes, and the bounds that stop them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PauseTests : World
{
	[Fact]
	public void J19_pause_stops_time_and_shows_the_map_mode_panels_and_resume_hides_them_and_restarts_time()
	{
		// menus.menu is set before the components are added, so their first frames see mode 1.
		menus.menu = 1;
		var pauser = Add<pause>("pause");
		var panels = Wired<showcomponentspause>("panels");
		var resume = Wired<cq>("cq");
		(resume.resume, resume.mainmenu, resume.image, resume.slider) = (panels.resume, panels.mainmenu, panels.image, panels.slider);
		// After 1.1 s in mode 1, map, resume, cha and slider are hidden, and restart and
		// instructions are shown.
		Run(1.1f);
		Assert.False(panels.map.activeSelf || panels.resume.activeSelf || panels.cha.activeSelf || panels.slider.activeSelf);
		Assert.True(panels.restart.activeSelf && panels.instructions.activeSelf);
		// pauser stops time. bringthem plays the paused sound and shows map, resume, cha and
		// image.
		pauser.pauser();
		panels.bringthem();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, panels.pausedSound.plays);
		Assert.True(panels.map.activeSelf && panels.resume.activeSelf && panels.cha.activeSelf && panels.image.activeSelf);
		resume.resumegame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(panels.resume.activeSelf || panels.mainmenu.activeSelf || panels.image.activeSelf || panels.slider.activeSelf);
		Assert.True(resume.Inst.activeSelf && resume.restart.activeSelf);
	}

	[Fact]
	public void In_race_mode_the_pause_panels_are_restart_and_instructions_and_resume_hides_them_too()
	{
		// Mode 0 reverses the start state: restart and instructions hidden, map and cha shown.
		// bringthem then shows restart and instructions.
		menus.menu = 0;
		var panels = Wired<showcomponentspause>("panels");
		var resume = Wired<cq>("cq");
		var challenge = Wired<resumechallange>("challenge");
		Run(1.1f);
		Assert.False(panels.restart.activeSelf || panels.instructions.activeSelf);
		Assert.True(panels.map.activeSelf && panels.cha.activeSelf);
		panels.bringthem();
		Assert.True(panels.restart.activeSelf && panels.instructions.activeSelf);
		// Time is stopped by hand before each resume call, so each call's effect on timeScale
		// shows on its own.
		Time.timeScale = 0;
		resume.resumegame();
		Assert.False(resume.restart.activeSelf || resume.Inst.activeSelf || resume.resume.activeSelf);
		Time.timeScale = 0;
		// challenge.resume hides collective and brings time back to 1.
		challenge.resume();
		Assert.False(challenge.collective.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Menu_and_restart_load_their_scenes_at_normal_speed()
	{
		Engine.Register("race", () =>
		{
			Wired<returnmenu>("back");
			Wired<RestartGame>("again");
			Add<showreward>("reward");
		});
		Engine.Load("race");
		// One frame into the race, time is stopped at 0.
		Run(1 / 60f);
		Assert.Equal(0, Time.timeScale);
		GameObject first = GameObject.Find("again");
		// restart brings time back and plays its sound at once. The reload comes a frame later,
		// after which the old "again" is gone and a new one is found.
		first.GetComponent<RestartGame>().restart();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, first.GetComponent<RestartGame>().sound.plays);
		Run(1 / 60f);
		Assert.Equal("race", Application.loadedLevelName);
		Assert.False(first);
		Assert.True(GameObject.Find("again"));
		// returnmenu.restart reloads the race as well. menu brings time back at once and loads the
		// menu on the next frame.
		GameObject.Find("back").GetComponent<returnmenu>().restart();
		Run(1 / 60f);
		Assert.Equal("race", Application.loadedLevelName);
		GameObject.Find("back").GetComponent<returnmenu>().menu();
		Assert.Equal(1, Time.timeScale);
		Run(1 / 60f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void The_second_pauser_shows_and_hides_its_panels_only_in_mainscene()
	{
		var elsewhere = Wired<pauser2>("pauser");
		// Outside mainscene, resume stays as it was and bringthem changes nothing.
		Run(1 / 60f);
		Assert.True(elsewhere.resume.activeSelf);
		elsewhere.resume.SetActive(false);
		elsewhere.bringthem();
		Assert.False(elsewhere.resume.activeSelf);
		Engine.Register("mainscene", () => Wired<pauser2>("pauser"));
		// In mainscene the three panels start hidden, and bringthem shows all of them.
		Engine.Load("mainscene");
		Run(1 / 60f);
		var main = GameObject.Find("pauser").GetComponent<pauser2>();
		Assert.False(main.resume.activeSelf || main.settings.activeSelf || main.cha.activeSelf);
		main.bringthem();
		Assert.True(main.resume.activeSelf && main.settings.activeSelf && main.cha.activeSelf);
	}

	[Fact]
	public void J20_the_map_camera_and_its_buttons_swap_with_the_pause_panels_and_pan_and_zoom_in_steps_of_200()
	{
		var map = Wired<activatetopcamera>("map");
		var zoom = Wired<zomminandout>("zoom");
		// Sharing cameratop lets zoom move the same camera that map switches.
		zoom.cameraactive = map.cameratop;
		map.cameratop.transform.position = new Vector3(1000, 2000, 1000);
		Run(1 / 60f);
		Assert.False(map.cameratop.activeSelf || map.up.activeSelf || map.zoomin.activeSelf);
		Assert.True(map.resume.activeSelf);
		// Opening the map sets heightmapPixelError to 1, shows the camera and its buttons, and
		// hides the pause panels. close reverses this and restores 200.
		map.activatethecamera();
		Assert.Equal(1, map.Terrainm.heightmapPixelError);
		Assert.True(map.cameratop.activeSelf && map.back.activeSelf && map.up.activeSelf && map.left.activeSelf);
		Assert.False(map.resume.activeSelf || map.menu.activeSelf || map.pauseimage.activeSelf || map.cha.activeSelf || map.score.activeSelf);
		// Worked steps from (1000, 2000, 1000): up adds 200 to z, left takes 200 from x and zoomin
		// takes 200 from y, giving (800, 1800, 1200). The compare uses Vector3.ToString, so its
		// rounding is what must match.
		zoom.up();
		zoom.left();
		zoom.zoomin();
		Assert.Equal(new Vector3(800, 1800, 1200).ToString(), map.cameratop.transform.position.ToString());
		map.close();
		Assert.Equal(200, map.Terrainm.heightmapPixelError);
		Assert.False(map.cameratop.activeSelf || map.right.activeSelf);
		Assert.True(map.resume.activeSelf && map.menu.activeSelf && map.cha.activeSelf && map.score.activeSelf);
	}

	[Fact]
	public void Pan_and_zoom_stop_at_their_bounds()
	{
		var zoom = Add<zomminandout>("zoom");
		zoom.cameraactive = Obj("cam", new Vector3(285, 890, 117));
		// From (285, 890, 117), the first down takes z to -83 and the second is refused. zoomin
		// goes from 890 to 690 and stops, and left goes from 285 to 85 and stops.
		zoom.down(); zoom.down(); zoom.zoomin(); zoom.zoomin(); zoom.left(); zoom.left();
		Assert.Equal(new Vector3(85, 690, -83).ToString(), zoom.cameraactive.transform.position.ToString());
		zoom.cameraactive.transform.position = new Vector3(5000, 4200, 5900);
		// From (5000, 4200, 5900), each pair moves one step: z to 6100, y to 4400 and x to 5200.
		zoom.up(); zoom.up(); zoom.zoomout(); zoom.zoomout(); zoom.right(); zoom.right();
		Assert.Equal(new Vector3(5200, 4400, 6100).ToString(), zoom.cameraactive.transform.position.ToString());
		zoom.cameraactive.transform.position = new Vector3(-100, 600, -100);
		// From (-100, 600, -100), up, zoomout and right all leave the position unchanged.
		zoom.up(); zoom.zoomout(); zoom.right();
		Assert.Equal(new Vector3(-100, 600, -100).ToString(), zoom.cameraactive.transform.position.ToString());
	}

	[Fact]
	public void J21_the_score_button_adds_100_with_a_one_second_popup_a_challenge_at_each_threshold_and_life_steps_by_3()
	{
		var score = Wired<addingthescore>("score");
		score.lifeslide.maxValue = 100;
		score.lifeslide.value = 50;
		score.challangeone.SetActive(false);
		score.firstscore = 400;
		// With the slider at 50, lifecaller takes 3 off (47), and each lifecalleradder adds 3
		// (53).
		score.lifecaller();
		Assert.Equal(47, score.lifeslide.value);
		score.lifecalleradder();
		score.lifecalleradder();
		Assert.Equal(53, score.lifeslide.value);
		// The call is sent by name through SendMessage. With firstscore 400, the score reads
		// "500", the popup "+100", and the first challenge opens.
		score.gameObject.SendMessage("scorecaller");
		Assert.Equal("500", score.thescore.text);
		Assert.Equal("+100", score.thescore2.text);
		Assert.True(score.challangeone.activeSelf && score.thatGUi.activeSelf);
		// The popup still shows at 0.9 s and is gone by 1.1 s.
		Run(0.9f);
		Assert.True(score.thatGUi.activeSelf);
		Run(0.2f);
		Assert.False(score.thatGUi.activeSelf);
	}

	[Fact]
	public void J21_flying_low_counts_down_twenty_seconds_and_climbing_resets_and_hides_it()
	{
		GameObject plane = Obj("plane", new Vector3(0, 100, 0), "bullettarget");
		var low = Wired<lowertogroundchallange>("low");
		low.slider.maxValue = 20;
		// At height 100 the slider appears and falls one per second: from 20 to 15 after 5 s, and
		// to 0, not below, after 21 s.
		Run(5);
		Assert.True(low.slider.gameObject.activeSelf);
		Assert.Equal(15, low.slider.value);
		Run(16);
		Assert.Equal(0, low.slider.value);
		// At height 200 the slider hides and resets to its maximum of 20 within a frame.
		plane.transform.position = new Vector3(0, 200, 0);
		Run(1 / 60f);
		Assert.False(low.slider.gameObject.activeSelf);
		Assert.Equal(20, low.slider.value);
	}

	[Fact]
	public void J22_a_teleport_moves_what_enters_it_and_a_range_trigger_logs_the_plane_in_and_out()
	{
		var porter = Add<teleport>("porter");
		porter.targetPosition = new Vector3(500, 50, 500);
		Box(porter.gameObject, 4, true);
		// The range box is on its own object at the origin, with its centre moved to z 100, so it
		// lies apart from the teleport's box.
		Box(Add<ACTIVATE>("range").gameObject, 4, true).center = new Vector3(0, 0, 100);
		GameObject plane = Obj("plane", new Vector3(0, 0, -50), "bullettarget");
		Box(plane);
		Run(1 / 60f);
		// Entering the range box logs "you are within range".
		plane.transform.position = new Vector3(0, 0, 100);
		Run(1 / 60f);
		Assert.Equal("you are within range", Engine.log[^1]);
		// Moving to the origin leaves the range box and enters the teleport's box. After two
		// frames the last log line is the teleport's message and the plane is at targetPosition.
		plane.transform.position = new Vector3(0, 0, 0);
		Run(2 / 60f);
		Assert.Equal("Tumetoka!!", Engine.log[^1]);
		Assert.Equal(new Vector3(500, 50, 500).ToString(), plane.transform.position.ToString());
	}
}
