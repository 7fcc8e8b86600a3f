// The scenes that a player passes through, built in code as the scene files would load them: just
// the objects, names, tags and field values that their scripts use. Blank objects stand in for art.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Engine.Load runs each builder after removing the previous scene's unkept root objects, so what a
/// builder makes is the whole scene until the next load.
/// </summary>
static class Scenes
{
	public static void Register()
	{
		// Engine.Register adds each new name to the scene list in call order, so these calls fix
		// the scene indices: choosingplane 0, terrainpicker 1, then MekanTurf 2 up to Enk-Circuit
		// 6.
		Engine.Register("choosingplane", ChoosingPlane);
		Engine.Register("terrainpicker", TerrainPicker);
		// Each race passes its own enemy count to Race, and foreach gives each pass a fresh field
		// variable, so MekanTurf's builder keeps 10 and Enk-Circuit's keeps 30.
		foreach (var (race, field) in new[] { ("MekanTurf", 10), ("LeslieCurve", 15), ("CarrenTurf", 20), ("NickSky", 25), ("Enk-Circuit", 30) })
			Engine.Register(race, () => Race(field));
	}

	/// <summary>
	/// An object made inactive gets no Awake, Main or Start from the engine until something
	/// activates it.
	/// </summary>
	static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	static Text Label(string name, string text, bool active = true)
	{
		Text label = Obj(name, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Several fields below share one source, so its plays count adds up the Play calls made
	/// through all of them.
	/// </summary>
	static AudioSource Sound(GameObject on) => on.AddComponent<AudioSource>();

	/// <summary>Five plane panels, f15 shown; a hide/show button for each; the chooser and the unlock labels.</summary>
	static void ChoosingPlane()
	{
		GameObject[] planes = new GameObject[5];
		string[] names = { "f15", "f16", "blackhawk", "osp", "killer" };
		for (int i = 0; i < 5; i++)
		{
			// Only f15 (index 0) starts shown. Each button, named like f16button, gets a
			// hideobject pointing at its own panel, and the click command finds the button by that
			// name.
			planes[i] = Obj(names[i], i == 0);
			Obj(names[i] + "button").AddComponent<hideobject>().total = planes[i];
		}
		// The chooser gets the panels in the order of names, from f15 as one to killer as five,
		// and its loading label starts hidden.
		var chooser = Obj("planes").AddComponent<keepDataForNextscene>();
		(chooser.one, chooser.two, chooser.three, chooser.four, chooser.five) = (planes[0], planes[1], planes[2], planes[3], planes[4]);
		chooser.clicked = Sound(chooser.gameObject);
		chooser.loader = Label("loading", "Loading...", false).gameObject;
		var unlocker = Obj("unlocks").AddComponent<planeUnlocker>();
		// Only the f15 and mekan labels start as unlocked, and the other eight start as locked.
		unlocker.score = Label("total", "0");
		unlocker.F15Text = Label("F15Text", "unlocked");
		unlocker.F16Text = Label("F16Text", "locked");
		unlocker.hawk = Label("hawk", "locked");
		unlocker.OspreyText = Label("OspreyText", "locked");
		unlocker.killer = Label("killerText", "locked");
		unlocker.mekan = Label("mekan", "unlocked");
		unlocker.leslie = Label("leslie", "locked");
		unlocker.carren = Label("carren", "locked");
		unlocker.nicksky = Label("nicksky", "locked");
		unlocker.EnkText = Label("EnkText", "locked");
	}

	/// <summary>Five terrains with captions, the lock, the select button with its picker, and the back button.</summary>
	static void TerrainPicker()
	{
		GameObject terrains = Obj("terrains");
		var next = terrains.AddComponent<TerrainNext>();
		GameObject select = Obj("select");
		// The select object carries both the picker and the Button that next.button holds, so the
		// click command refuses every message to select while that Button is not interactable.
		next.button = select.AddComponent<Button>();
		var picker = select.AddComponent<ActiveTerrain>();
		string[] names = { "Mekan", "Leslie", "Carren", "Nick", "Enk" };
		string[] captions = { "Mekan Turf", "Leslie Curve", "Carren Turf", "Nick Sky", "Enk Circuit" };
		next.variousTerrains = new GameObject[5];
		next.texts = new GameObject[5];
		// Each terrain and its caption are made at the same index, so the two arrays stay
		// parallel: index 2 is Carren with Carren Turf.
		for (int i = 0; i < 5; i++)
		{
			next.variousTerrains[i] = Obj(names[i]);
			next.texts[i] = Label(names[i] + "caption", captions[i]).gameObject;
		}
		next.nexter = Sound(terrains);
		next.lockObject = Label("lock", "locked", false).gameObject;
		(picker.one, picker.two, picker.three, picker.four, picker.five) =
			(next.variousTerrains[0], next.variousTerrains[1], next.variousTerrains[2], next.variousTerrains[3], next.variousTerrains[4]);
		picker.loading = Label("loading", "Loading...").gameObject;
		picker.clicked = next.nexter;
		// The back object gets its own ActiveTerrain, which shares the picker's loading label and
		// sound; its five terrain fields stay unset.
		var back = Obj("back").AddComponent<ActiveTerrain>();
		(back.loading, back.clicked) = (picker.loading, picker.clicked);
	}

	/// <summary>
	/// A race: the plane, the countdown, the clock, the position, boost, life, and one enemy for each
	/// place ahead along the route, the first with its pace object and bomb.
	/// </summary>
	static void Race(int field)
	{
		GameObject plane = Obj("plane", true, "bullettarget");
		plane.transform.position = new Vector3(0, 150, 0);
		var fly = plane.AddComponent<ConstantSpeed>();
		var turn = plane.AddComponent<turner>();
		fly.speeder = Obj("speed").AddComponent<Slider>();
		fly.planesound = turn.planesound = Sound(plane);
		// The box is 10 by 4 by 12. The Rigidbody lets Physics.Move shift the plane by its
		// velocity each frame.
		plane.AddComponent<Collider>().size = new Vector3(10, 4, 12);
		plane.AddComponent<Rigidbody>();

		// The MainCamera tag lets Camera.main return this camera, which sits 10 above and 30
		// behind the plane's start.
		GameObject view = Obj("Main Camera", true, "MainCamera");
		view.transform.position = new Vector3(0, 160, -30);
		Camera camera = view.AddComponent<Camera>();

		var starter = Obj("starter").AddComponent<StarterDelay>();
		starter.timer = Label("countdown", "");
		starter.startsound = starter.endsounds = Sound(starter.gameObject);

		var clock = Obj("timer").AddComponent<timer>();
		clock.myTimer = 180;
		clock.scorew = Label("clock", "");
		// Every result label starts hidden, and each text field and its matching real object are
		// the Text and GameObject of the same label.
		clock.score = Label("pointslabel", "Race points", false).gameObject;
		clock.scoretext = Label("points", "", false);
		clock.realscore = clock.scoretext.gameObject;
		clock.totalscore = Label("totallabel", "Total", false).gameObject;
		clock.totalscoretext = Label("total", "", false);
		clock.realtotalscore = clock.totalscoretext.gameObject;
		clock.reward = Label("rewardlabel", "Reward", false).gameObject;
		clock.rewardtext = Label("reward", "", false);
		clock.realreward = clock.rewardtext.gameObject;
		clock.timeisup = Label("timeisup", "Time is up", false).gameObject;
		clock.forthetimer = Label("outoftime", "Out of time", false).gameObject;
		clock.gameovertext = Label("gameover", "Race over", false).gameObject;
		clock.tryagain = Label("tryagain", "Try again", false).gameObject;
		clock.restart = Label("restart", "Restart", false).gameObject;
		clock.mainmenu = Label("mainmenu", "Main menu", false).gameObject;
		(clock.image1, clock.image2, clock.image3) = (Obj("image1", false), Obj("image2", false), Obj("image3", false));

		GameObject position = Obj("pos");
		var places = position.AddComponent<positionchanger>();
		// positionchanger, its Text and changepoints sit on one object, so a changed message sent
		// to this object reaches changepoints.
		places.pos = position.AddComponent<Text>();
		position.AddComponent<changepoints>();

		var boost = Obj("boost").AddComponent<boosterActivator>();
		boost.myButton = Obj("boostbutton");
		boost.somehow = camera;
		boost.boostcount = Label("boosts", "");
		boost.clicked = Sound(boost.gameObject);
		var burners = Obj("burners").AddComponent<BoostQ>();
		(burners.burn1, burners.burn2, burners.burn3, burners.burn4) = (Obj("burn1"), Obj("burn2"), Obj("burn3"), Obj("burn4"));

		GameObject life = Obj("Life");
		var health = life.AddComponent<lifecontroller>();
		health.mySlider = Obj("lifebar").AddComponent<Slider>();
		health.mySlider.maxValue = 100;
		health.mySlider.value = 100;
		health.texter = Label("lifeover", "You crashed", false);
		(health.theimage, health.over) = (Obj("crashimage", false), Obj("over", false));
		(health.mainmenu, health.restart, health.tryagain) = (clock.mainmenu, clock.restart, clock.tryagain);
		health.boom = Obj("boom", false);
		health.explosion = health.slowdown = Sound(life);

		for (int i = 0; i < field; i++)
		{
			GameObject enemy = Obj("enemycontroller");
			// The enemies line up ahead along z, 35 apart from z 30: with 10 enemies the last sits
			// at z 345, and with 30 at z 1045.
			enemy.transform.position = new Vector3(10, 150, 30 + 35 * i);
			enemy.AddComponent<killControllers>();
			// Only the first and nearest enemy gets the pace script and a bomb that starts
			// inactive.
			if (i > 0) continue;
			enemy.AddComponent<DistanceToEqualizespeeed>();
			enemy.AddComponent<spawnBomb>().bomb = Obj("bomb", false);
		}
		var pace = Obj("SphereCon").AddComponent<wayPoints>();
		pace.transform.position = new Vector3(10, 150, 60);
		pace.points = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			pace.points[i] = Obj("route" + i).transform;
			// The route runs from route0 (10, 150, 1200) to route1 (400, 150, 1200) to route2 (10,
			// 150, 60), the pace object's own start, then wraps to route0. speed stays 0, so the
			// pace object moves only once thespeed or looker with limiter gives it a pace.
			pace.points[i].position = new Vector3(i == 1 ? 400 : 10, 150, i == 2 ? 60 : 1200);
		}
	}
}
