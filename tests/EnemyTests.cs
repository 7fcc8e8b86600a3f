/*
 * Checks enemy movement, spawning, shooting, hits, timed removal and radar scripts. Each test
 * builds objects with the World helpers (Obj, Add, Wired, and Box for colliders), sets fields or
 * statics, advances time with Run, and asserts on positions, tags, Engine.log lines and clone
 * counts. Count matches by name among the transforms of active, undestroyed objects, so a
 * destroyed or hidden clone drops out of it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : World
{
	static int Count(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.name == name);

	[Fact]
	public void J16_the_pace_object_runs_its_route_at_the_players_speed_plus_25_while_near_and_150_when_far()
	{
		// With the player at 80 the pace object is expected at 80 + 25 = 105 while the enemy at z
		// 100 is near the plane at the origin; moving the enemy to z 500 makes it far and the
		// speed 150.
		ConstantSpeed.speed = 80;
		Obj("plane");
		var enemy = Add<DistanceToEqualizespeeed>("enemycontroller");
		enemy.transform.position = new Vector3(0, 0, 100);
		var pace = Add<wayPoints>("SphereCon");
		pace.transform.position = new Vector3(0, 0, 990);
		pace.points = new[] { Obj("p0", new Vector3(0, 0, 1000)).transform, Obj("p1", new Vector3(0, 0, 1100)).transform };
		// From z 990 at 105 per second it covers 10 to reach p0 at 1000 and goes about 95 on
		// toward p1, hence z between 1093 and 1096.
		Run(1);
		Assert.True(wayPoints.looker);
		Assert.Equal(105, wayPoints.limiter);
		Assert.Equal(105, pace.speed);
		Assert.InRange(pace.transform.position.z, 1093, 1096);
		// From about 1095 it covers 5 to reach p1, wraps to index 0 and goes about 100 back toward
		// 1000, which the range 995 to 1005 allows.
		Run(1);
		Assert.Equal(0, pace.current);
		Assert.InRange(pace.transform.position.z, 995, 1005);
		enemy.transform.position = new Vector3(0, 0, 500);
		Run(1 / 60f);
		Assert.False(wayPoints.looker);
		Assert.Equal(150, pace.speed);
	}

	[Fact]
	public void J16_chasers_close_in_on_their_targets_only_within_range()
	{
		// Speed 10 over 0.1 s gives 1 unit: the wapi chaser and the shooter go from z 10 to 9.9
		// toward targets at z 0, near ends at z 4, far, 40 from its target, is expected not to
		// move, and hover 50 above the plane ends looking straight down.
		ConstantSpeed.speed = 10;
		Obj("plane", Vector3.zero, "Player");
		Obj("second", new Vector3(100, 0, 0), "Player2");
		Obj("wapi", new Vector3(200, 0, 0), "wapi");
		Obj("shot", new Vector3(300, 0, 0), "bullettwotarget");
		var near = Add<FollowAi>("near");
		near.transform.position = new Vector3(0, 0, 10);
		var far = Add<Followtwo>("far");
		far.transform.position = new Vector3(100, 0, 40);
		var wapi = Add<followWapi>("wapichaser");
		wapi.transform.position = new Vector3(200, 0, 10);
		var shooter = Add<shooter>("shooter");
		shooter.transform.position = new Vector3(300, 0, 10);
		var hover = Add<HoverAI>("hover", "frontenemies");
		hover.transform.position = new Vector3(0, 50, 0);
		Run(0.1f);
		Assert.Equal(4, near.transform.position.z, 1);
		Assert.Equal(40, far.transform.position.z);
		Assert.Equal(9.9f, wapi.transform.position.z, 1);
		Assert.Equal(9.9f, shooter.transform.position.z, 1);
		Assert.Equal(-1, hover.transform.forward.y, 2);
	}

	[Fact]
	public void J16_one_of_three_objects_is_tagged_wapi_in_turn()
	{
		var changer = Wired<TagChanger>("changer");
		GameObject[] three = { changer.one, changer.two, changer.three };
		// After 2.1 s exactly one of the three carries the wapi tag; twenty more 2 s steps are
		// expected to hand it to each of the three at least once.
		Run(2.1f);
		Assert.Single(three, o => o.tag == "wapi");
		Assert.Equal(2, three.Count(o => o.tag == "Untagged"));
		var seen = new System.Collections.Generic.HashSet<GameObject>();
		for (int i = 0; i < 20; i++)
		{
			Run(2);
			seen.Add(three.Single(o => o.tag == "wapi"));
		}
		Assert.Equal(3, seen.Count);
	}

	[Fact]
	public void J16_a_follower_steers_along_the_trail_of_produced_points()
	{
		// The template starts high at y 5000 and the follower 200 behind the origin; after 1.5 s
		// it should have reached at least one body and logged it, with body0 and the newest body
		// both present, and 5 more seconds remove body0.
		var producer = Add<producepoints>("producer");
		producer.thebody = Obj("template", new Vector3(0, 5000, 0));
		Box(producer.thebody, 40, true);
		var follower = Add<followthepoints>("follower");
		follower.transform.position = new Vector3(0, 0, -200);
		Box(follower.gameObject);
		Run(1.5f);
		Assert.True(follower.number >= 1);
		Assert.Contains("We are atbody" + follower.number, Engine.log);
		Assert.True(Count("body0") == 1 && Count("body" + (producer.number - 1)) == 1);
		Run(5);
		Assert.Equal(0, Count("body0"));
	}

	[Fact]
	public void A_follower_at_the_last_point_keeps_it_until_another_is_made()
	{
		// With only two points, reaching body1 leaves it as the target rather than stepping past
		// the end, and no exception is logged.
		GameObject first = Obj("body0", new Vector3(0, 0, 100)), last = Obj("body1", new Vector3(0, 0, 300));
		Box(first, 40, true);
		Box(last, 40, true);
		var follower = Add<followthepoints>("follower");
		follower.target = first;
		Box(follower.gameObject);
		Run(2);
		Assert.Equal(1, follower.number);
		Assert.Same(last, follower.target);
		Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));
	}

	[Fact]
	public void J16_an_enemy_above_250_is_respawned_by_its_spawner()
	{
		// The spawner at y 100 clones the inactive killer31; lifting the clone to 260, above 250,
		// should destroy it and make a new clone at y 100, leaving exactly one.
		var spawner = Add<InsatanciateEnemies>("spawner", "pathfinder");
		spawner.transform.position = new Vector3(0, 100, 0);
		spawner.enemies = Obj("killer31", "Untagged", false);
		spawner.enemies.AddComponent<limitheight>();
		spawner.spawn();
		Run(1 / 60f);
		GameObject enemy = GameObject.Find("killer31(Clone)");
		enemy.transform.position = new Vector3(0, 260, 0);
		Run(2 / 60f);
		Assert.False(enemy);
		Assert.Equal(100, GameObject.Find("killer31(Clone)").transform.position.y);
		Assert.Equal(1, Count("killer31(Clone)"));
	}

	[Fact]
	public void J16_killed_enemies_go_after_their_delays_and_a_bomb_drops_at_the_plane_height()
	{
		// The checks expect the enemy gone between 0.9 s and 1.1 s and the controller between 1.1
		// s and 3.1 s; the bomb takes the bomber's x and z with the plane's y 70.
		var controller = Add<killControllers>("enemycontroller");
		var enemy = Add<KillAllenemies>("enemy");
		Obj("plane", new Vector3(0, 70, 0));
		var bomber = Wired<spawnBomb>("bomber");
		bomber.transform.position = new Vector3(5, 200, 9);
		Run(1 / 60f);
		controller.killcontrollers();
		enemy.killerEnemy();
		bomber.bombFunction();
		Assert.Equal(new Vector3(5, 70, 9).ToString(), GameObject.Find("bomb(Clone)").transform.position.ToString());
		Run(0.9f);
		Assert.True(enemy);
		Run(0.2f);
		Assert.False(enemy);
		Assert.True(controller);
		Run(2);
		Assert.False(controller);
	}

	[Fact]
	public void J16_checkpoints_are_tracked_round_the_lap_and_wrap_after_the_last()
	{
		var runner = Add<positionincircuit>("runner");
		Box(runner.gameObject);
		runner.transform.position = new Vector3(0, 0, -50);
		runner.points = new GameObject[3];
		for (int i = 0; i < 3; i++) Box(runner.points[i] = Obj("point" + i, new Vector3(0, 0, 100 * i), "points"), 2, true);
		runner.target = runner.points[0];
		// Each lap takes two frames: the runner is put on the next point, then back at z -50. The
		// counter is expected to read 1, 2, then 0 after the third point, then 1, and the target
		// ends on point 1 with no IndexOutOfRange line logged.
		int[] after = { 1, 2, 0, 1 };
		for (int lap = 0; lap < 4; lap++)
		{
			runner.transform.position = new Vector3(0, 0, 100 * (lap % 3));
			Run(1 / 60f);
			runner.transform.position = new Vector3(0, 0, -50);
			Run(1 / 60f);
			Assert.Equal(after[lap], runner.counter);
		}
		Assert.Same(runner.points[1], runner.target);
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("IndexOutOfRange"));
	}

	[Fact]
	public void J17_shots_fly_from_the_muzzle_and_about_one_in_six_makes_the_enemy_drop_a_bomb()
	{
		Obj("plane");
		Wired<spawnBomb>("enemycontroller(Clone)").bomb.transform.position = new Vector3(0, 900, 0);
		var gun = Wired<BulletShooter>("gun");
		gun.bullet = Add<Rigidbody>("bullet");
		gun.muzzlePoint = Obj("muzzle", new Vector3(0, 0, 5)).transform;
		// Turning the muzzle 90 degrees about y points its forward along +x, so a shot at speed
		// 100 has x velocity 100 and is at x 50 after 0.5 s.
		gun.muzzlePoint.Rotate(0, 90, 0);
		gun.speed = 100;
		var auto = Add<acrivateBullets>("auto");
		auto.bullet = Add<Rigidbody>("round");
		auto.muzzlePoint = gun.muzzlePoint;
		Run(1 / 60f);
		for (int i = 0; i < 60; i++) gun.shoot();
		Assert.Equal(60, Count("bullet(Clone)"));
		Assert.Equal(60, gun.sounder.plays);
		// Sixty shots at about one in six should give some 10 bombs; the range 4 to 20 leaves room
		// for chance.
		Assert.InRange(Count("bomb(Clone)"), 4, 20);
		Rigidbody shot = GameObject.Find("bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(100, shot.velocity.x, 1);
		Run(0.5f);
		Assert.Equal(50, shot.position.x, 0);
		Assert.Equal(31, Count("round(Clone)"));
		Assert.Equal(80, GameObject.Find("round(Clone)").GetComponent<Rigidbody>().velocity.x, 1);
	}

	[Fact]
	public void J17_hits_leave_explosions_where_they_strike()
	{
		var bullet = Wired<bulletcollider>("bullet");
		bullet.explosionPrefab.transform.position = new Vector3(0, 900, 0);
		// The plane box is centred at z 10 and the bullet is moved to z 8, where the explosion is
		// expected; the rocket's blast up points along -z, back toward its approach, and the
		// ground blast's up points along +y.
		Box(bullet.gameObject, 1, true).gameObject.transform.position = new Vector3(0, 0, -5);
		Box(Obj("plane", new Vector3(0, 0, 10), "bullettarget"), 4);
		var rocket = Add<ExplodeOnCollision>("rocket");
		rocket.explosionPrefab = Obj("blast", new Vector3(0, 900, 0)).transform;
		rocket.transform.position = new Vector3(50, 0, 0);
		Box(rocket.gameObject);
		Box(Obj("wall", new Vector3(50, 0, 10)), 4);
		var missile = Add<ExplodeOnCollision>("missile");
		missile.explosionPrefab = Obj("groundblast", new Vector3(0, 900, 0)).transform;
		missile.transform.position = new Vector3(230, 5, 20);
		Box(missile.gameObject);
		Box(Obj("ground", new Vector3(200, 0, 0))).size = new Vector3(200, 2, 200);
		var house = Wired<houseexplode>("house");
		Box(house.gameObject, 4, true);
		house.bomb.transform.position = new Vector3(0, 900, 0);
		GameObject falling = Obj("falling", new Vector3(100, 0, 0), "bomb");
		Box(falling);
		Run(1 / 60f);
		bullet.transform.position = new Vector3(0, 0, 8);
		rocket.transform.position = new Vector3(51.5f, 1, 7.9f);
		missile.transform.position = new Vector3(230, 1.2f, 20);
		falling.transform.position = house.transform.position;
		Run(1 / 60f);
		Assert.False(bullet);
		Assert.Equal(8, GameObject.Find("explosionPrefab(Clone)").transform.position.z);
		Assert.False(rocket);
		Transform blast = GameObject.Find("blast(Clone)").transform;
		Assert.Equal(8, blast.position.z);
		Assert.Equal(-1, blast.up.z, 3);
		Assert.Equal(1, GameObject.Find("groundblast(Clone)").transform.up.y, 3);
		Assert.False(house);
		Assert.True(GameObject.Find("bomb(Clone)"));
		Run(2);
		Assert.False(house.wholehouse);
	}

	[Fact]
	public void A_fast_bullet_vanishes_in_smoke_only_when_its_step_crosses_the_terrain()
	{
		// Both bullets move 600/60 = 10 per frame along z; over four frames only the one at x 100
		// crosses the ground box at z 25, so it alone is removed with one smoke clone and one "hit
		// terrain" line.
		Bullet("free", 0);
		var hit = Bullet("hit", 100);
		Box(Obj("ground", new Vector3(100, 0, 25), "Terrain"), 4);
		Run(4 / 60f);
		Assert.True(GameObject.Find("free"));
		Assert.False(hit);
		Assert.Contains("hit terrain", Engine.log);
		Assert.Single(Engine.log, l => l == "hit terrain");
		Assert.Equal(1, Count("smoke(Clone)"));
	}

	bulletcollidertoofast Bullet(string name, float x)
	{
		GameObject bullet = Obj(name, new Vector3(x, 0, 0));
		Box(bullet);
		bullet.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 600);
		var fast = bullet.AddComponent<bulletcollidertoofast>();
		// A mask value of -1 sets every bit, so the cast checks all layers.
		fast.layerMask = new LayerMask { value = -1 };
		fast.smoke = new[] { Obj("smoke", new Vector3(0, 900, 0)) };
		return fast;
	}

	[Fact]
	public void J17_timed_removals_and_a_trail_ten_times_the_plane_speed()
	{
		GameObject[] timed = { Add<killafter>("one").gameObject, Add<killerdiebullet>("two").gameObject, Add<destroyBullets>("three").gameObject,
			Add<DestroyAfterDelay>("five").gameObject, Add<Red_destroyThisTimed>("red").gameObject };
		var trail = Add<TrailEmitter>("trail");
		trail.plane = Add<Rigidbody>("plane").transform;
		trail.plane.GetComponent<Rigidbody>().velocity = new Vector3(9, 0, 12);
		trail.Trail = trail.gameObject.AddComponent<ParticleSystem>();
		Run(1 / 60f);
		// The plane's speed is |(9, 0, 12)| = 15, and ten times that gives the expected rate of
		// 150.
		Assert.Equal(150, trail.Trail.emissionRate, 3);
		// Rows match the times in at: one is gone by 1.1 s, two by 2.1 s, three by 3.1 s, and five
		// and red by 5.1 s.
		bool[][] alive = { new[] { false, true, true, true, true }, new[] { false, false, true, true, true }, new[] { false, false, false, true, true }, new[] { false, false, false, false, false } };
		float[] at = { 1.1f, 2.1f, 3.1f, 5.1f };
		float now = 1 / 60f;
		for (int i = 0; i < at.Length; i++)
		{
			// Only the gap to the next time is run, so the total elapsed time equals at[i].
			Run(at[i] - now);
			now = at[i];
			Assert.Equal(alive[i], timed.Select(o => (bool)o).ToArray());
		}
	}

	[Fact]
	public void J18_a_radar_ray_shows_the_explosions_on_the_enemy_in_front()
	{
		// enemy2 lies ahead at z 50 with its four explosions as direct children; enemy lies behind
		// at z -500 with its explosions one level down under default, which radarTwo, turned 180
		// degrees, is expected to reach.
		GameObject enemy2 = Obj("enemy2", new Vector3(0, 0, 50), "enemy2");
		Box(enemy2, 4);
		for (int i = 2; i <= 5; i++) Obj("Explosion04a" + i, "Untagged", false).transform.parent = enemy2.transform;
		var ray = Add<radar>("radar");
		GameObject enemy = Obj("enemy", new Vector3(0, 0, -500), "enemy");
		Box(enemy, 4);
		GameObject inner = Obj("default");
		inner.transform.parent = enemy.transform;
		for (int i = 6; i <= 9; i++) Obj("Explosion04a" + i, "Untagged", false).transform.parent = inner.transform;
		var ray2 = Add<radarTwo>("radar2");
		ray2.transform.Rotate(0, 180, 0);
		Run(1 / 60f);
		Assert.True(enemy2.transform.Find("Explosion04a2").gameObject.activeSelf && enemy2.transform.Find("Explosion04a5").gameObject.activeSelf);
		Assert.Same(enemy2, ray.objects);
		Assert.True(inner.transform.Find("Explosion04a6").gameObject.activeSelf && inner.transform.Find("Explosion04a9").gameObject.activeSelf);
	}

	[Fact]
	public void J18_a_radar_marker_shows_while_the_target_is_in_sight_and_goes_when_hidden()
	{
		// The eye at z 40 is expected to put one Radar clone under the panel, following the eye; a
		// Terrain hill at z 70 between the eye and the target at z 100 should block sight and
		// remove the marker.
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		var eye = Wired<knower>("eye");
		eye.transform.position = new Vector3(0, 0, 40);
		Box(eye.target, 2).transform.position = new Vector3(0, 0, 100);
		eye.Radar.AddComponent<movething>();
		eye.parentObject = Obj("radarpanel").transform;
		Run(2 / 60f);
		GameObject marker = GameObject.Find("Radar(Clone)");
		Assert.Same(eye.parentObject, marker.transform.parent);
		Assert.Same(eye.gameObject, marker.GetComponent<movething>().constantfollow);
		Assert.Equal(1, Count("Radar(Clone)"));
		Box(Obj("hill", new Vector3(0, 0, 70), "Terrain"), 4);
		Run(2 / 60f);
		Assert.False(marker);
	}

	[Fact]
	public void J18_spinners_turn_at_their_rates_and_the_rays_report_the_plane()
	{
		var radarspin = Add<radarrotation>("a");
		var rotateradar = Add<rotateradar>("b");
		var rotaion = Add<rotaion>("c");
		var fast = Add<fastspinner>("d");
		var red = Add<Red_rotateThis>("e");
		var random = Add<Red_randomRotation>("f");
		var boost = Add<rotateboost>("g");
		var rays = Add<bulletrays>("rays");
		var sim = Add<simulatorrays>("sim");
		Box(Obj("plane", new Vector3(0, 0, 30), "bullettarget"), 4);
		// After 0.25 s the angles imply rates per second of 150 and 180 degrees about z, 20, 180
		// and 60 about y, and 90 about x; the random spinner turns only about y, and sim's 15
		// along x means 60 per second.
		Run(0.25f);
		Assert.Equal(37.5f, radarspin.transform.eulerAngles.z, 1);
		Assert.Equal(45, rotateradar.transform.eulerAngles.z, 1);
		Assert.Equal(5, rotaion.transform.eulerAngles.y, 1);
		Assert.Equal(45, fast.transform.eulerAngles.y, 1);
		Assert.Equal(22.5f, red.transform.eulerAngles.x, 1);
		Assert.Equal(15, boost.transform.eulerAngles.y, 1);
		Assert.Equal(0, random.transform.eulerAngles.x, 1);
		Assert.NotEqual(0, random.transform.eulerAngles.y, 1);
		Assert.Contains("Plane has been hit", Engine.log);
		Assert.Equal(15, sim.transform.position.x, 1);
	}
}
