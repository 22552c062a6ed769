// Plays the engine's part for the level scene: builds it as its scene file would wire it, plays frames and presses
// buttons. Usage: dotnet run --project example -- LEVEL UNLOCKED WORD...
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Inspector.Decorations;
using Inspector.Util;

public class levelscene {
	public gamecntroler game;
	public dancecar car;
	public lift lift;
	public falsecollider liftcollider;
	public followEnemy enemy;

	// The inspector attributes' example: one field with a box of each kind.
	class tuning {
		[InfoBox(0, "Seconds the lift waits at each floor.")]
		[ErrorBox(2, "Below 0 the lift never stops.")]
		[WarningBox(1, "Above 10 the player waits too long.")]
		public float liftwait;
	}

	static void Main(string[] args)
	{
		var scene = Load(int.Parse(args[0]), int.Parse(args[1]));
		Print(scene);
		foreach (var word in args.Skip(2)) {
			Console.WriteLine("> " + word);
			int frames;
			if (int.TryParse(word, out frames)) {
				for (int i = 0; i < frames; i++)
					Engine.Frame();
			}
			else if (word.StartsWith("enter:"))
				scene.liftcollider.gameObject.SendMessage("OnTriggerEnter", GameObject.Find(word.Substring(6)).GetComponent<Collider>());
			else if (word == "inspect")
				Console.WriteLine(string.Join("\n", Inspect()));
			else {
				scene.game.gameObject.SendMessage(word, null);
				scene.car.gameObject.SendMessage(word, null);
				Engine.Frame();
			}
			Print(scene);
			if (SceneManager.asked == "Main_Menu") {
				Console.WriteLine("Main_Menu asked for: the menu scene is not in these files, so the run ends.");
				return;
			}
			if (SceneManager.asked == "2") {
				Console.WriteLine("scene 2 asked for: the level scene is loaded again.");
				scene = Build();
				Print(scene);
			}
		}
	}

	// What the main menu does to open a level: it stores the level and the highest one unlocked, then asks for scene 2.
	public static levelscene Load(int level, int unlocked)
	{
		PlayerPrefs.SetInt("levelConditions", level);
		PlayerPrefs.SetInt("Level", unlocked);
		Application.LoadLevel(2);
		return Build();
	}

	// The level scene, wired as its scene file would wire it; the engine loads it and plays its start.
	public static levelscene Build()
	{
		SceneManager.asked = null;
		var s = new levelscene();
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<FPSInputControllerMobile>();
		player.AddComponent<Collider>();
		var g = s.game = new GameObject("gamecontroller").AddComponent<gamecntroler>();
		g.Main_player = player;
		g.gun = new GameObject("gun");
		var gun = g.gun.AddComponent<Gun>();
		gun.AmmoIn = 30;
		gun.Clip = 30;
		gun.AmmoPack = 60;
		// Level N's data holds N cars; the game shows only the level played.
		g.levelsdata = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			g.levelsdata[i] = new GameObject("level" + (i + 1));
			g.levelsdata[i].SetActive(false);
			for (int c = 0; c <= i; c++)
				new GameObject("car").transform.SetParent(g.levelsdata[i].transform);
		}
		g.leveltext = Label("leveltext");
		g.bullettext = Label("bullettext");
		g.TotalCars = Label("TotalCars");
		g.timemangerobj = new GameObject("timemanager");
		g.timemangerobj.AddComponent<timeManager>();
		g.dialoguebox = new GameObject("dialoguebox");
		g.timerdialog = new GameObject("timerdialog");
		g.pausedialog = new GameObject("pausedialog");
		g.pausedialog.SetActive(false);
		g.pausebtn = new GameObject("pausebtn");
		g.trigringobj = new GameObject("trigger");
		s.car = new GameObject("dancecar").AddComponent<dancecar>();
		s.car.FL = Wheel(s.car, "FL", 0.49f);
		s.car.FR = Wheel(s.car, "FR", 0.49f);
		s.car.BL = Wheel(s.car, "BL", 0.507f);
		s.car.BR = Wheel(s.car, "BR", 0.507f);
		s.lift = new GameObject("lift").AddComponent<lift>();
		s.lift.a = true;
		s.liftcollider = new GameObject("falsecollider").AddComponent<falsecollider>();
		s.liftcollider.lift_btn = new GameObject("lift_btn");
		var enemy = new GameObject("Enemy");
		enemy.transform.position = new Vector3(-80, 30, -120);
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<Collider>();
		s.enemy = enemy.AddComponent<followEnemy>();
		s.enemy.target = player.transform;
		s.enemy.rotateSpeed = 5;
		// Start, and waitforlevelstart after its zero wait, both run in the first frame.
		Engine.Frame();
		return s;
	}

	static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }

	static GameObject Wheel(dancecar car, string name, float y)
	{
		var wheel = new GameObject(name);
		wheel.transform.SetParent(car.transform);
		wheel.transform.localPosition = new Vector3(0, y, 0);
		return wheel;
	}

	// The help boxes in the order the inspector draws them: kind, order, message.
	public static string[] Inspect()
	{
		return typeof(tuning).GetField("liftwait").GetCustomAttributes<HelpBoxAttribute>().OrderBy(b => b.order)
			.Select(b => b.GetType().Name.Replace("Attribute", "") + " " + b.order + ": " + b.message).ToArray();
	}

	static void Print(levelscene s)
	{
		var g = s.game;
		var player = g.Main_player;
		var stars = g.timemangerobj.GetComponent<timeManager>();
		Console.WriteLine("  level " + g.leveltext.text + " | " + g.TotalCars.text + " | " + g.bullettext.text + " | childcount " + g.childcount);
		Console.WriteLine("  player at " + player.transform.position + " turned " + player.transform.rotation + " | trigger at " + g.trigringobj.transform.position);
		Console.WriteLine("  star times " + stars.firstStarTime + " / " + stars.SecondStarTime + " / " + stars.ThirdStarTime);
		Console.WriteLine("  shown: level data " + g.levelsdata.Any(d => d.activeSelf) + ", pause button " + g.pausebtn.activeSelf + " (scale " + g.pausebtn.transform.localScale.x
			+ "), pause dialog " + g.pausedialog.activeSelf + ", intro dialog " + g.dialoguebox.activeSelf + " | input " + player.GetComponent<FPSInputControllerMobile>().enabled);
		Console.WriteLine("  timeScale " + Time.timeScale + " | audio paused " + AudioListener.pause + " | levelConditions " + PlayerPrefs.GetInt("levelConditions")
			+ " | Level " + PlayerPrefs.GetInt("Level") + " | scene asked " + (SceneManager.asked ?? "none"));
		Console.WriteLine("  wheels FL " + s.car.FL.transform.localPosition.y + " FR " + s.car.FR.transform.localPosition.y + " BL " + s.car.BL.transform.localPosition.y
			+ " BR " + s.car.BR.transform.localPosition.y + " | lift.a " + s.lift.a + ", lift button " + s.liftcollider.lift_btn.activeSelf);
		Console.WriteLine("  enemy heading for " + s.enemy.GetComponent<NavMeshAgent>().destination + " turned " + s.enemy.transform.rotation);
	}
}
