/*
 * Menu behaviours are checked through scene loads, timed fades and panel toggles. Components come
 * from Add or Wired, and the tests then call their public handlers directly or drive them with the
 * mouse position and presses. Run advances time, and the asserts read Application.loadedLevelName,
 * Engine.log, PlayerPrefs, activeSelf flags and play counts. Scenes given a builder through
 * Engine.Register are entered with Engine.Load, so the music tests can see which copies of a kept
 * object outlive a load. Static values such as menus.menu, roamorplay.thedeterminer,
 * letitplay.ready and ConstantSpeed.speed hold state that every component reads alike.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
	[Fact]
	public void J1_the_splash_vibrates_waits_three_seconds_and_loads_the_menu_while_mainscene_waits_for_thirdscene()
	{
		Add<loadscreen>("splash");
		Add<screentimeout>("screen");
		var scenes = Add<loadallscenes>("scenes");
		// At 2.9 s the splash has vibrated once and set sleepTimeout to -1, the value of
		// SleepTimeout.NeverSleep, but has loaded nothing. By 3.1 s the menu is loaded.
		Run(2.9f);
		Assert.Equal(1, Handheld.vibrations);
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("menu", Application.loadedLevelName);
		// The menu stays for a further second. mainscene loads only after thirdscene is called,
		// and only one frame later.
		Run(1);
		Assert.Equal("menu", Application.loadedLevelName);
		scenes.thirdscene();
		Run(1 / 60f);
		Assert.Equal("mainscene", Application.loadedLevelName);
	}

	[Fact]
	public void J1_going_back_shows_the_loading_panel_and_opens_the_menu_only_on_GoBack2()
	{
		var back = Add<GOback>("back");
		var rudi = Wired<rudi>("rudi");
		// A second passes with no load, and the loading panel stays hidden.
		Run(1);
		Assert.False(rudi.loading.activeSelf);
		Assert.Equal("", Application.loadedLevelName);
		// GoBack2 shows the loading panel and plays the click at once, but the scene changes only
		// on the next frame.
		rudi.GoBack2();
		Assert.True(rudi.loading.activeSelf);
		Assert.Equal(1, rudi.clicked.plays);
		Assert.Equal("", Application.loadedLevelName);
		Run(1 / 60f);
		Assert.Equal("menu", Application.loadedLevelName);
		// In the about scene, a fresh GOback also waits a full second, and the menu loads only
		// after its own GoBack2.
		Engine.Load("about");
		back = Add<GOback>("back");
		Run(1);
		Assert.Equal("about", Application.loadedLevelName);
		back.GoBack2();
		Run(1 / 60f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void J2_hovering_a_menu_item_shakes_with_one_click_each_shake_and_switches_its_panels_and_a_click_logs_its_name()
	{
		GameObject cam = Obj("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		// The camera at the origin faces +z, so the screen centre (400, 300) hits the about box at
		// z 10, while the quit box at z -10 is behind it.
		Box(Obj("about", new Vector3(0, 0, 10)), 2);
		Box(Obj("quit", new Vector3(0, 0, -10)), 2);
		var about = Wired<aboutshaker>("aboutitem");
		var quit = Wired<quitshaker>("quititem");
		Add<mouseclicker>("clicker");
		Input.mousePosition = new Vector3(400, 300, 0);
		// Half a second of hovering gives exactly one click and a shake away from originPosition.
		// About's info and ans panels turn on and its others off, and quit is untouched.
		Run(0.5f);
		Assert.Equal(1, about.clicker.plays);
		Assert.NotEqual(about.originPosition.x, about.transform.position.x);
		Assert.True(about.info.activeSelf && about.ans.activeSelf);
		Assert.False(about.yes.activeSelf || about.roam.activeSelf || about.canvas2.activeSelf);
		Assert.Equal(0, quit.clicker.plays);
		Assert.False(quit.yes.activeSelf);
		// With the cursor moved off, the shake dies to 0 within half a second.
		Input.mousePosition = new Vector3(0, 0, 0);
		Run(0.5f);
		Assert.Equal(0, about.shake_intensity, 1);
		Input.mousePosition = new Vector3(400, 300, 0);
		// A click on about plays a second click and writes its name to the log.
		Input.Press("mouse 0");
		Run(1 / 60f);
		Assert.Equal(2, about.clicker.plays);
		Assert.Equal("about", Engine.log[^1]);
		// Turning the camera 180 degrees puts quit under the same cursor. It plays one click and
		// shows yes and no instead of info and ans.
		cam.transform.Rotate(0, 180, 0);
		Run(1 / 60f);
		Assert.Equal(1, quit.clicker.plays);
		Assert.True(quit.yes.activeSelf && quit.no.activeSelf);
		Assert.False(quit.info.activeSelf || quit.ans.activeSelf);
	}

	[Fact]
	public void J2_hovering_roam_shows_the_roam_choice()
	{
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		Box(Obj("roam", new Vector3(0, 0, 10)), 2);
		var roam = Wired<shaker2>("roamitem");
		// wanted starts hidden, so the assert below shows that hovering turned it on.
		roam.wanted.SetActive(false);
		Input.mousePosition = new Vector3(400, 300, 0);
		Run(0.5f);
		Assert.Equal(1, roam.clicker.plays);
		Assert.True(roam.wanted.activeSelf);
		Assert.False(roam.quiter.activeSelf || roam.ans.activeSelf || roam.canvas2.activeSelf);
	}

	[Fact]
	public void J3_menu_buttons_show_and_hide_their_panels_open_the_pages_and_set_the_menu_mode()
	{
		var help = Wired<instructions>("help");
		var all = Wired<allothers>("all");
		var back = Wired<allgoingback>("back");
		var hider = Wired<hideobject>("hider");
		var links = Add<openURLS>("links");
		Add<themanymenu>("mainmenu");
		Add<roamorplay>("roamorplay");
		roamorplay.thedeterminer = 3;
		// One frame resets the static thedeterminer from 3 to 0 and menus.menu to 0, and help's
		// panel starts hidden.
		Run(1 / 60f);
		Assert.False(help.instruct.activeSelf);
		Assert.Equal(0, menus.menu);
		Assert.Equal(0, roamorplay.thedeterminer);
		help.show();
		Assert.True(help.instruct.activeSelf);
		help.NOTshow();
		Assert.False(help.instruct.activeSelf);
		// show and NOTshow each play the sound once, so there are 2 plays.
		Assert.Equal(2, help.sound.plays);
		all.disable();
		Assert.False(all.one.activeSelf || all.six.activeSelf || all.eleven.activeSelf);
		all.enable();
		Assert.True(all.one.activeSelf && all.six.activeSelf && all.eleven.activeSelf);
		// two is switched off by hand first, and backone then shows one and leaves two and three
		// off.
		back.two.SetActive(false);
		back.backone();
		Assert.True(back.one.activeSelf);
		Assert.False(back.two.activeSelf || back.three.activeSelf);
		back.toTerrain();
		Assert.True(back.one1.activeSelf && back.two1.activeSelf);
		Assert.False(back.three1.activeSelf || back.four1.activeSelf);
		hider.hide();
		Assert.False(hider.total.activeSelf);
		hider.show();
		Assert.True(hider.total.activeSelf);
		// Each link call writes an address containing its site's domain to the log.
		links.soundcloud();
		links.youtube();
		Assert.Contains(Engine.log, l => l.Contains("soundcloud.com"));
		Assert.Contains(Engine.log, l => l.Contains("youtube.com"));
		// In the terrain scene, menufromterrain sets menus.menu to 1, and an object named
		// roamorplay exists after a frame.
		Engine.Load("terrain");
		Add<menufromterrain>("frommenu");
		Run(1 / 60f);
		Assert.Equal(1, menus.menu);
		Assert.True(GameObject.Find("roamorplay"));
	}

	[Fact]
	public void J4_one_copy_of_each_music_object_is_kept_across_loads_and_the_others_destroyed()
	{
		GameObject bradii = Obj("bradii");
		bradii.AddComponent<AudioSource>();
		bradii.AddComponent<CheckForNewMusic>();
		GameObject electric = Obj("ELECTRIC");
		electric.AddComponent<CHECKFORELECTRIC>();
		electric.AddComponent<persistMusic>();
		Engine.Register("next", () =>
		{
			Obj("bradii").AddComponent<AudioSource>().gameObject.AddComponent<CheckForNewMusic>();
			Obj("ELECTRIC").AddComponent<CHECKFORELECTRIC>();
		});
		// After 0.6 s, bradii's source is at volume 0.5.
		Run(0.6f);
		Assert.Equal(0.5f, bradii.GetComponent<AudioSource>().volume);
		// The "next" builder adds new copies. Afterwards the first bradii and ELECTRIC still exist
		// (a destroyed UnityEngine.Object tests false), and each component type is found once, so
		// the newcomers are the ones removed.
		Engine.Load("next");
		Run(0.6f);
		Assert.True(bradii && electric);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<CheckForNewMusic>());
		Assert.Single(UnityEngine.Object.FindObjectsOfType<CHECKFORELECTRIC>());
	}

	[Fact]
	public void The_kept_race_music_plays_on_after_a_race_restart()
	{
		Obj("bradii").AddComponent<AudioSource>().gameObject.AddComponent<CheckForNewMusic>();
		Engine.Register("race", () =>
		{
			GameObject music = Obj("music");
			music.AddComponent<AudioSource>();
			music.AddComponent<playermusic>();
			music.AddComponent<persistMusic>();
		});
		Run(0.6f);
		Engine.Load("race");
		// Six seconds into the race the kept music is at 0.5. Reloading the race leaves one
		// playermusic, and the same source is still at 0.5.
		Run(6);
		AudioSource kept = GameObject.Find("music").GetComponent<AudioSource>();
		Assert.Equal(0.5f, kept.volume, 3);
		Engine.Load("race");
		Run(6);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<playermusic>());
		Assert.Equal(0.5f, kept.volume, 3);
	}

	[Fact]
	public void J4_the_menu_music_fades_out_the_track_fades_in_one_of_two_tracks_plays_and_ready_plays_once()
	{
		GameObject bradii = Obj("bradii");
		AudioSource menuSound = bradii.AddComponent<AudioSource>();
		bradii.AddComponent<CheckForNewMusic>();
		// Times here count from when music appears: menu music at 0.4 after 1.1 s, both sources
		// silent at 3.1 s, and the track at 0.3 at 4.6 s and 0.5 at 5.7 s.
		Run(0.6f);
		GameObject music = Obj("music");
		AudioSource track = music.AddComponent<AudioSource>();
		music.AddComponent<playermusic>();
		Run(1.1f);
		Assert.Equal(0.4f, menuSound.volume, 3);
		Run(2);
		Assert.Equal(0, menuSound.volume);
		Assert.Equal(0, track.volume);
		Run(1.5f);
		Assert.Equal(0.3f, track.volume, 3);
		Run(1.1f);
		Assert.Equal(0.5f, track.volume, 3);
		var pick = Wired<musictracktoplay>("pick");
		var bang = Wired<letitplay>("bang");
		Run(1 / 60f);
		// Exactly one of the two tracks is active, whichever one is picked.
		Assert.NotEqual(pick.musicone.activeSelf, pick.musictwo.activeSelf);
		// ready is static. Once it is set, exp plays once within half a second.
		letitplay.ready = true;
		Run(0.5f);
		Assert.Equal(1, bang.exp.plays);
	}

	[Fact]
	public void J5_settings_save_the_time_as_a_whole_number_and_set_sensitivity_and_speed_with_the_engine_volume()
	{
		var light = Add<thelightamount>("light");
		var regulator = Wired<timeregulator>("regulator");
		regulator.level.maxValue = 10;
		// With the slider maximum at 10, the first frame stores 4 under "time" and sets the slider
		// to it.
		Run(1 / 60f);
		Assert.Equal(4, PlayerPrefs.GetInt("time"));
		Assert.Equal(4, regulator.level.value);
		// 3.9 is stored as 3, so the value is cut to a whole number rather than rounded.
		light.thedaytime(3.9f);
		Assert.Equal(3, PlayerPrefs.GetInt("time"));
		var turn = Wired<turner>("plane");
		turn.sensitivityfunction(20);
		Assert.Equal(20, turn.sensitivity);
		// ConstantSpeed is added to the turner's object and given the same planesound.
		var engine = turn.gameObject.AddComponent<ConstantSpeed>();
		engine.planesound = turn.planesound;
		// changespeed sets the static speed to 200 and the engine volume to 0.55.
		engine.changespeed(200);
		Assert.Equal(200, ConstantSpeed.speed);
		Assert.Equal(0.55f, engine.planesound.volume, 3);
	}
}
