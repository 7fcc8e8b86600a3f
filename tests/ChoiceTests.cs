/*
 * Checks the menu path from choosing a plane to choosing a terrain to loading its race. Each test
 * wires a chooser script with the World helpers and sets the saved total under
 * "keepscoredatascore". It then calls the script's button handlers directly and steps a frame with
 * Run before reading Application.loadedLevelName, because a requested load opens only at the end
 * of a frame. Planes and Terrains build the shared setups: five named plane panels with one shown,
 * and five terrains with captions that the TerrainNext cycler and the ActiveTerrain picker both
 * hold.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests : World
{
	/// <summary>
	/// Names the five panels and shows only the one at index shown, so -1 leaves every panel
	/// hidden; the loader starts hidden so a test can see beforehit turn it on.
	/// </summary>
	keepDataForNextscene Planes(int shown)
	{
		var chooser = Wired<keepDataForNextscene>("planes");
		GameObject[] panels = { chooser.one, chooser.two, chooser.three, chooser.four, chooser.five };
		string[] names = { "f15", "f16", "blackhawk", "osp", "killer" };
		for (int i = 0; i < 5; i++)
		{
			panels[i].name = names[i];
			panels[i].SetActive(i == shown);
		}
		chooser.loader.SetActive(false);
		return chooser;
	}

	[Fact]
	public void J6_choosing_keeps_the_shown_plane_and_loads_the_terrain_picker_and_labels_turn_green_by_the_total()
	{
		// A total of 800 is expected to turn the f16 and leslie labels green but not hawk or
		// carren, which places their thresholds around it.
		PlayerPrefs.SetInt("keepscoredatascore", 800);
		var chooser = Planes(1);
		var labels = Wired<planeUnlocker>("labels");
		Run(1 / 60f);
		Assert.Equal("800", labels.score.text);
		Assert.Equal(Color.green, labels.F16Text.color);
		Assert.Equal("unlocked", labels.F16Text.text);
		Assert.Equal(Color.green, labels.leslie.color);
		Assert.NotEqual(Color.green, labels.hawk.color);
		Assert.NotEqual(Color.green, labels.carren.color);
		chooser.beforehit();
		Assert.True(chooser.loader.activeSelf);
		Assert.Equal("f16", keepDataForNextscene.passer);
		Run(1 / 60f);
		Assert.Equal("terrainpicker", Application.loadedLevelName);
	}

	[Fact]
	public void With_no_plane_panel_shown_nothing_is_kept_and_nothing_loads()
	{
		// The value set beforehand shows that choosing with no panel shown leaves passer untouched
		// and requests no scene.
		keepDataForNextscene.passer = "osp";
		Planes(-1).beforehit();
		Run(1 / 60f);
		Assert.Equal("osp", keepDataForNextscene.passer);
		Assert.Equal("", Application.loadedLevelName);
	}

	(TerrainNext next, ActiveTerrain picker) Terrains()
	{
		// Both scripts get the same five terrain objects, so the terrain TerrainNext shows is the
		// one the picker acts on; one frame is run before returning, after which only the first
		// terrain is expected to be shown.
		var next = Wired<TerrainNext>("terrains");
		var picker = Wired<ActiveTerrain>("picker");
		string[] names = { "Mekan", "Leslie", "Carren", "Nick", "Enk" };
		next.variousTerrains = new GameObject[5];
		next.texts = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			next.variousTerrains[i] = Obj(names[i]);
			next.texts[i] = Obj(names[i] + "caption");
		}
		(picker.one, picker.two, picker.three, picker.four, picker.five) =
			(next.variousTerrains[0], next.variousTerrains[1], next.variousTerrains[2], next.variousTerrains[3], next.variousTerrains[4]);
		Run(1 / 60f);
		return (next, picker);
	}

	[Fact]
	public void J7_the_next_terrain_is_unlocked_by_the_total_and_choosing_it_loads_its_race_and_back_returns()
	{
		// At 500 the second terrain is open (no lock, active button), while the threshold test
		// finds it locked at 400, so its limit lies between those totals.
		PlayerPrefs.SetInt("keepscoredatascore", 500);
		var (next, picker) = Terrains();
		Assert.True(next.variousTerrains[0].activeSelf);
		Assert.False(next.variousTerrains[1].activeSelf);
		next.next();
		Assert.True(next.variousTerrains[1].activeSelf && next.texts[1].activeSelf);
		Assert.False(next.variousTerrains[0].activeSelf || next.texts[0].activeSelf);
		Assert.False(next.lockObject.activeSelf);
		Assert.True(next.button.interactable);
		picker.beforehit();
		Assert.True(picker.loading.activeSelf);
		Run(1 / 60f);
		Assert.Equal("LeslieCurve", Application.loadedLevelName);
		picker.beforeback();
		Run(1 / 60f);
		Assert.Equal("choosingplane", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2, "CarrenTurf")]
	[InlineData(3, "NickSky")]
	[InlineData(4, "Enk-Circuit")]
	public void Each_terrain_loads_its_own_race(int steps, string race)
	{
		var (next, picker) = Terrains();
		// Each next moves one terrain on from index 0, so 2, 3 and 4 steps reach the terrains
		// whose races the data names.
		for (int i = 0; i < steps; i++) next.next();
		picker.hit();
		Run(1 / 60f);
		Assert.Equal(race, Application.loadedLevelName);
	}

	[Fact]
	public void Terrain_thresholds_are_strict_and_the_choice_wraps_both_ways()
	{
		// With 400 terrain 1 is locked; two previous calls from index 1 go 1 to 0 to 4, and one
		// next from 4 wraps back to 0.
		PlayerPrefs.SetInt("keepscoredatascore", 400);
		var (next, _) = Terrains();
		next.next();
		Assert.True(next.lockObject.activeSelf);
		Assert.False(next.button.interactable);
		next.previous();
		next.previous();
		Assert.Equal(4, next.currentplane);
		Assert.True(next.variousTerrains[4].activeSelf);
		Assert.True(next.lockObject.activeSelf);
		next.next();
		Assert.Equal(0, next.currentplane);
		Assert.True(next.variousTerrains[0].activeSelf);
		Assert.False(next.lockObject.activeSelf);
		Assert.True(next.button.interactable);
		// The new total is read on the next move, so previous from 0 lands on terrain 4 and finds
		// it unlocked at 2801.
		PlayerPrefs.SetInt("keepscoredatascore", 2801);
		next.previous();
		Assert.False(next.lockObject.activeSelf);
		next.terrainback();
		Assert.False(next.variousTerrains[4].activeSelf || next.texts[4].activeSelf);
	}

	[Fact]
	public void J8_a_circuit_button_moves_the_preview_camera_to_its_anchor_shows_its_data_and_flies_only_its_route()
	{
		var preview = Wired<movetoAreaCamera>("preview");
		GameObject cam = preview.gameObject;
		// All five route scripts sit on the camera object, each at speed 60 toward a point 1000
		// along x; lesliea is expected to enable only the second, so one second of Run moves the
		// camera to about x 60.
		wayPoints[] routes = { cam.AddComponent<mekanwaypoinnts>(), cam.AddComponent<leslieways>(), cam.AddComponent<Carrenways>(),
			cam.AddComponent<nickways>(), cam.AddComponent<EnkWays>() };
		foreach (wayPoints route in routes)
		{
			route.speed = 60;
			route.points = new[] { Obj("a", new Vector3(1000, 0, 0)).transform, Obj("b", new Vector3(0, 0, 1000)).transform };
		}
		(preview.mekan, preview.leslie, preview.carren, preview.evans, preview.nick) = (Obj("m").transform,
			Obj("l", new Vector3(0, 50, 0)).transform, Obj("c").transform, Obj("e").transform, Obj("n").transform);
		preview.lesliea();
		Assert.Equal(50, cam.transform.position.y);
		Assert.True(preview.lesliedata.activeSelf);
		Assert.False(preview.mekandata.activeSelf || preview.evansdata.activeSelf || preview.nickdata.activeSelf || preview.carrendata.activeSelf);
		Assert.Equal(new[] { false, true, false, false, false }, System.Array.ConvertAll(routes, r => r.enabled));
		Run(1);
		Assert.Equal(60, cam.transform.position.x, 0);
		preview.start();
		Assert.True(routes[0].enabled && !routes[1].enabled && preview.mekandata.activeSelf);
	}
}
