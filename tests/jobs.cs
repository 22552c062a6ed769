/*
 * Each test opens a level through levelscene.Load, which stores both PlayerPrefs keys, asks for
 * scene 2 (clearing every GameObject and waiting coroutine), rebuilds the scene and plays its
 * first frame. The test then calls the scripts' buttons directly or through SendMessage, advances
 * time with Engine.Frame, and checks HUD text, PlayerPrefs, SceneManager.asked, Time.timeScale and
 * transforms. Unload does not reset Time.timeScale or AudioListener.pause, so the constructor sets
 * them before each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens a level as the main menu does and plays it with the engine stand-in's frames.
public class jobs {
	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each one.
	/// </summary>
	public jobs()
	{
		// Both carry over from scene to scene; each test starts a fresh game.
		Time.timeScale = 1;
		AudioListener.pause = false;
	}

	// 1 when two rotations are the same.
	static float Dot(Quaternion a, Quaternion b) { return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w); }

	[Fact]
	public void level_setup_places_the_player_and_waits_for_start()
	{
		var g = levelscene.Load(4, 4).game;
		Assert.Equal(new Vector3(-108.51f, 44.12f, -264.29f), g.Main_player.transform.position);
		// Dot treats q and -q as the same rotation and allows for float error; 1 means identical.
		Assert.True(Dot(Quaternion.Euler(26.5062f, 17.6358f, 0), g.Main_player.transform.rotation) > 0.99999f);
		Assert.Equal("Cars :9", g.TotalCars.text);
		Assert.Equal("4", g.leveltext.text);
		var stars = g.timemangerobj.GetComponent<timeManager>();
		Assert.Equal(new[] { 60, 70, 90 }, new[] { stars.firstStarTime, stars.SecondStarTime, stars.ThirdStarTime });
		Assert.Equal(new Vector3(-104.8f, 0.75f, -42.93f), g.trigringobj.transform.position);
		// The level data, pause button and timer dialog stay hidden until startGame.
		Assert.False(g.levelsdata[3].activeSelf || g.pausebtn.activeSelf || g.timerdialog.activeSelf);
		Assert.False(g.Main_player.GetComponent<FPSInputControllerMobile>().enabled);
	}

	[Fact]
	public void start_game_closes_the_intro_and_opens_the_level()
	{
		var g = levelscene.Load(2, 2).game;
		g.startGame();
		Assert.False(g.dialoguebox.activeSelf);
		Assert.True(g.levelsdata[1].activeSelf && g.pausebtn.activeSelf);
		Assert.True(g.Main_player.GetComponent<FPSInputControllerMobile>().enabled);
		Assert.Equal(new Vector3(0.8878384f, 0.8878384f, 0.8878384f), g.pausebtn.transform.localScale);
	}

	[Fact]
	public void hud_counts_bullets_and_the_level_data_children()
	{
		var g = levelscene.Load(7, 7).game;
		var gun = g.gun.GetComponent<Gun>();
		gun.AmmoIn = 12;
		gun.Clip = 5;
		Engine.Frame();
		// The total is AmmoPack plus Clip: 60 + 5 = 65.
		Assert.Equal("Bullets : 12 / 65", g.bullettext.text);
		// Build gives level N's data N cars, so level 7 has 7 children.
		Assert.Equal(7, g.childcount);
	}

	[Fact]
	public void pause_comes_with_the_next_frame_and_resume_undoes_it()
	{
		var g = levelscene.Load(3, 3).game;
		g.startGame();
		var stdout = Console.Out;
		var ads = new StringWriter();
		Console.SetOut(ads);
		g.btnpause();
		// btnpause changes nothing at once; its effect shows after the next frame.
		Assert.False(g.pausedialog.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.True(g.pausedialog.activeSelf && AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		// A second press asks for no second ad.
		g.btnpause();
		Console.SetOut(stdout);
		// Both presses together write exactly one ad line.
		Assert.Single(ads.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
		g.resume_game();
		Assert.Equal(1, Time.timeScale);
		Assert.False(g.pausedialog.activeSelf || AudioListener.pause);
		Assert.True(g.levelsdata[2].activeSelf);
	}

	[Fact]
	public void skip_unlocks_the_next_level_only_from_the_highest_one()
	{
		levelscene.Load(4, 4).game.skip_level();
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal(5, PlayerPrefs.GetInt("levelConditions"));
		Assert.Equal("2", SceneManager.asked);
		// Replaying level 2 with 4 unlocked leaves Level at 4 and only moves levelConditions to 3.
		levelscene.Load(2, 4).game.skip_level();
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("levelConditions"));
		// With 0 or 32 stored, skipping leaves Level unchanged.
		foreach (var outside in new[] { 0, 32 }) {
			var g = levelscene.Load(1, 1).game;
			PlayerPrefs.SetInt("levelConditions", outside);
			PlayerPrefs.SetInt("Level", outside);
			g.skip_level();
			Assert.Equal(outside, PlayerPrefs.GetInt("Level"));
		}
	}

	[Fact]
	public void next_replay_and_main_menu_store_the_level_and_ask_for_their_scene()
	{
		levelscene.Load(6, 6).game.next_level();
		Assert.Equal(7, PlayerPrefs.GetInt("levelConditions"));
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
		Assert.Equal("2", SceneManager.asked);
		foreach (var (button, scene) in new[] { ("replay_game", "2"), ("btnmainmenu", "Main_Menu") }) {
			var g = levelscene.Load(6, 6).game;
			// Forcing timeScale to 0 checks that each button sets it back to 1; audio is left
			// paused.
			Time.timeScale = 0;
			g.gameObject.SendMessage(button, null);
			Assert.Equal(6, PlayerPrefs.GetInt("levelConditions"));
			Assert.Equal(1, Time.timeScale);
			Assert.True(AudioListener.pause);
			Assert.Equal(scene, SceneManager.asked);
		}
	}

	[Fact]
	public void a_dance_dips_its_pair_then_all_wheels_come_to_rest()
	{
		var car = levelscene.Load(1, 1).car;
		car.danceL();
		Engine.Frame();
		// One frame after danceL, the left pair sits 0.08 below the heights Build gave it, and the
		// right pair has not moved.
		Assert.Equal(0.49f - 0.08f, car.FL.transform.localPosition.y, 4);
		Assert.Equal(0.507f - 0.08f, car.BL.transform.localPosition.y, 4);
		Assert.Equal(0.49f, car.FR.transform.localPosition.y);
		// Thirty frames are 0.6 s of game time at timeScale 1, after which every wheel is back at
		// its Build height.
		for (int i = 0; i < 30; i++)
			Engine.Frame();
		Assert.Equal(new[] { 0.49f, 0.49f, 0.507f, 0.507f }, new[] { car.FL, car.FR, car.BL, car.BR }.Select(w => w.transform.localPosition.y));
	}

	[Fact]
	public void only_the_player_stops_the_lift()
	{
		var s = levelscene.Load(5, 5);
		// Find returns the first active object with that name; the enemy's collider must leave the
		// lift running.
		s.liftcollider.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Enemy").GetComponent<Collider>());
		Assert.True(s.liftcollider.lift_btn.activeSelf && s.lift.a);
		s.liftcollider.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
		Assert.False(s.liftcollider.lift_btn.activeSelf || s.lift.a);
	}

	[Fact]
	public void the_enemy_heads_for_the_player_and_turns_a_tenth_of_the_way_a_frame()
	{
		var s = levelscene.Load(8, 8);
		var player = s.game.Main_player.transform;
		// The player is moved before the frame, so the agent's destination must follow the new
		// position.
		player.position = new Vector3(10, 0, 10);
		Engine.Frame();
		Assert.Equal(player.position, s.enemy.GetComponent<NavMeshAgent>().destination);
		var look = Quaternion.LookRotation(player.position - s.enemy.transform.position);
		var before = Math.Acos(Dot(s.enemy.transform.rotation, look));
		Engine.Frame();
		// Acos of the dot is half the angle left to turn, so a ratio of 0.9 means each frame
		// removes a tenth of that angle.
		Assert.Equal(0.9, Math.Acos(Dot(s.enemy.transform.rotation, look)) / before, 2);
	}

	[Fact]
	public void help_boxes_keep_their_kind_order_and_message()
	{
		// The boxes are declared Info, Error, Warning but come out sorted by order: 0, 1, 2.
		Assert.Equal(new[] {
			"InfoBox 0: Seconds the lift waits at each floor.",
			"WarningBox 1: Above 10 the player waits too long.",
			"ErrorBox 2: Below 0 the lift never stops.",
		}, levelscene.Inspect());
	}
}
