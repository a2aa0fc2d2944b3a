// Does the engine's part that Unity would: builds the menu and level scenes in code as the editor would hold them
// (blank objects, no art), calls Awake, Start and Update, and takes the player's acts from the command line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Engine
{
	const string Usage = "usage: dotnet run --project example -- ACT...\n"
		+ "acts: menu F | ad AdmobInter|Unity|Heyzap|StartApp|Applovin | level N | kill N | hit N | fall | wait S";

	/// <summary>
	/// Main applies each act to whatever scene is loaded. The scene and the game's statics are
	/// static, so a second call to Main carries on the scene the previous call left.
	/// </summary>
	public static int Main (string[] args)
	{
		for (int a = 0; a < args.Length; a++)
		{
			string act = args[a];
			// "fall" takes no argument and every other act takes the next one. An act given last
			// gets an empty word, which fails the number test below and so leads to the usage
			// message for any act but fall.
			string word = act == "fall" || a + 1 == args.Length ? "" : args[++a];
			int n;
			bool number = int.TryParse (word, out n);
			// This is looked up before the act runs, so it is null while the menu scene is loaded.
			// Any act other than menu, ad or level then prints the usage.
			Level_Loading level = Find<Level_Loading> ();
			if (act == "menu" && number)
			{
				Play.flag = n;
				LoadMenu ();
				Console.WriteLine ("level selection shown: " + Find<LevelPAnel> ().LevelSelection.activeSelf);
				continue;
			}
			// The menu's ad buttons are AdsScript's public methods.
			MethodInfo button = typeof (AdsScript).GetMethod (word, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			// This is null once a level scene replaces the menu, so ad acts work only on the menu.
			AdsScript ads = Find<AdsScript> ();
			if (act == "ad" && button != null && ads != null)
			{
				button.Invoke (ads, null);
				continue;
			}
			if (act == "level" && number)
			{
				// Level_No is set before LoadLevel so the new scene's start-up sees the chosen
				// level.
				Menu.Level_No = n;
				level = LoadLevel ();
			}
			else if (level == null || !(number || act == "fall"))
			{
				// This is reached when no level scene is loaded, or when the word is not a whole
				// number for any act but fall.
				Console.WriteLine (Usage);
				return 1;
			}
			else if (act == "kill")
			{
				// Each kill gets its own frame, so the level's Update runs after every single
				// increment, as after each enemy's death.
				for (int k = 0; k < n; k++)
				{
					// As an enemy's death does.
					Level_Loading.count++;
					Frame ();
				}
			}
			else if (act == "hit")
			{
				// One frame lets the level read the lowered health, e.g. hit 100 from 100 leaves
				// 0.
				PlayerHealth.currentHealth -= n;
				Frame ();
			}
			else if (act == "fall")
			{
				// Vector3 is a struct, so the position is read, changed into a new value and
				// written back whole.
				Vector3 p = level.player.transform.position;
				level.player.transform.position = new Vector3 (p.x, p.y - 10, p.z);
				Frame ();
			}
			else if (act == "wait")
			{
				// At 60 frames a second, wait S runs S*60 frames, so wait 60 is 3600 frames.
				for (int k = 0; k < n * 60; k++)
				{
					Frame ();
				}
			}
			else
			{
				// A number with an unknown act, e.g. "jump 3", ends here.
				Console.WriteLine (Usage);
				return 1;
			}
			Console.WriteLine ("{0} | {1} | win panel: {2} | lose panel: {3} | enemies placed: {4}", level.Time_Text.text,
				level.Head_Shots_Text.text, level.Panels[0].activeSelf, level.Panels[1].activeSelf, Placed ());
		}
		// GetInt gives 0 for a level with nothing saved, so unwon levels show 0.
		Console.WriteLine ("saved progress:" + string.Concat (Enumerable.Range (1, 9).Select (n => " Level" + n + "=" + PlayerPrefs.GetInt ("Level" + n))));
		return 0;
	}

	public static T Find<T> ()
	{
		// This searches every object, inactive ones too, and takes the first match in creation
		// order, or null when there is none.
		return GameObject.scene.SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
	}

	// Enemies put into the scene by Instantiate, which names each copy as Unity does.
	public static int Placed ()
	{
		// Points names objects without this suffix, so only Instantiate's copies are counted,
		// active or not.
		return GameObject.scene.Count (o => o.name.EndsWith ("(Clone)"));
	}

	static GameObject Make (string name, bool active)
	{
		// The constructor adds the object to the scene, so Make only needs to set its active flag.
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	// Points along x, all at the player's height.
	static GameObject[] Points (string name, int count, bool active)
	{
		return Enumerable.Range (0, count).Select (i =>
		{
			GameObject o = Make (name + i, active);
			// Points sit at x from 1 to count, so a point's x tells its index, e.g. the third
			// point is at x 3.
			o.transform.position = new Vector3 (i + 1, 0, 0);
			return o;
		}).ToArray ();
	}

	static void LoadMenu ()
	{
		// Clearing drops the previous scene's objects so Find and Placed see only the new one;
		// statics outside the scene are not reset.
		GameObject.scene.Clear ();
		new GameObject ("Ads").AddComponent<AdsScript> ();
		new GameObject ("LevelPanel").AddComponent<LevelPAnel> ().LevelSelection = Make ("LevelSelection", false);
		StartScene ();
	}

	static Level_Loading LoadLevel ()
	{
		GameObject.scene.Clear ();
		// Fields are filled before StartScene so Awake and Start find them. This object comes
		// first in the scene, so its component is called before the player's in each pass.
		Level_Loading level = new GameObject ("LevelLoading").AddComponent<Level_Loading> ();
		level.player = Make ("Player", true);
		level.player.tag = "Player";
		level.player.AddComponent<NewControl> ();
		level.player.AddComponent<PlayerHealth> ();
		level.GamePlay = Make ("GamePlay", true);
		level.GamePlay.AddComponent<AudioSource> ();
		level.enemies = Make ("Enemy", true);
		level.enemies1 = Make ("Enemy1", true);
		level.Boss = Make ("Boss", true);
		level.Level1EnemyPositions = Points ("Level1EnemyPosition", 20, true);
		level.Level2EnemyPositions = Points ("Level2EnemyPosition", 16, true);
		level.BossPositions = Points ("BossPosition", 2, true);
		level.Player_Positions = Points ("PlayerPosition", 3, true);
		// The win and lose panels start hidden and the HUD shown, at indices 0, 1 and 2.
		level.Panels = new [] { Make ("WinPanel", false), Make ("LosePanel", false), Make ("HUD", true) };
		// All scenery starts inactive, so which of the four is on shows the level's layout.
		level.Objects = Points ("Scenery", 4, false);
		level.Time_Text = Make ("TimeText", true).AddComponent<Text> ();
		level.Head_Shots_Text = Make ("KillsText", true).AddComponent<Text> ();
		StartScene ();
		// One frame lets the timer and counters hold their first values before Main prints them.
		Frame ();
		return level;
	}

	static void Call (string method, MonoBehaviour[] behaviours)
	{
		foreach (MonoBehaviour b in behaviours)
		{
			// This looks on the component's own type for a method of that name, public or not, and
			// invokes it with no arguments. Behaviours without one are skipped.
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null)
			{
				m.Invoke (b, null);
			}
		}
	}

	static MonoBehaviour[] Behaviours ()
	{
		// Only active objects count, in creation order. The array is a snapshot, so objects made
		// during a pass are not called until the next one.
		return GameObject.scene.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
	}

	static void StartScene ()
	{
		// One list serves both passes, so every Awake runs before any Start, and disabled
		// behaviours get both calls.
		MonoBehaviour[] behaviours = Behaviours ();
		Call ("Awake", behaviours);
		Call ("Start", behaviours);
	}

	public static void Frame ()
	{
		// A frame is a sixtieth of a second scaled by Time.timeScale, so at timeScale 0 frames
		// still run but game time stops.
		Time.deltaTime = Time.timeScale / 60;
		// Enabled and active flags are read anew each frame, so disabling a component stops its
		// Update from the next frame on.
		Call ("Update", Behaviours ().Where (b => b.enabled).ToArray ());
	}
}
