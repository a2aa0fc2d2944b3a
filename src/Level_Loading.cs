/*
 * Sets up and runs a timed, kill-count level chosen by Menu.Level_No. Start resets the shared
 * static flags and counters and sets the level's time limit. It then turns on that level's scenery
 * in Objects, moves the player to a spawn point and clones enemies at fixed markers. Every frame,
 * Update counts the timer down, refreshes the HUD and calls the LevelN method that matches
 * Menu.Level_No; level 9 goes to Level2a. Each LevelN may spawn reinforcements, then checks for a
 * win by kills or a loss by health, time or, in levels 6 to 8, falling. Either outcome stops the
 * music, swaps panels, shows ads and sets Time.timeScale to 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level_Loading : MonoBehaviour {

	/// <summary>
	/// Win latch. Start sets it true and each win branch clears it, so the win handling doesn't
	/// repeat on later frames. Being static, it outlives scene reloads until Start resets it.
	/// </summary>
	public static bool comp;
	/// <summary>
	/// Loss latch that works like comp: the first frame that meets a loss condition clears it, so
	/// the loss handling isn't repeated.
	/// </summary>
	public static bool fail;
	/// <summary>
	/// Enemy spawn markers. Level 1 reads indices 0 to 16, so that level needs at least 17 entries.
	/// </summary>
	public GameObject[] Level1EnemyPositions;
	/// <summary>
	/// The two enemy templates cloned by Instantiate. Levels 2, 5 and 9 alternate between them by
	/// index parity.
	/// </summary>
	public GameObject enemies;
	public GameObject enemies1;
	public GameObject player;
	public GameObject GamePlay;
	public GameObject Boss;
	public GameObject[] Level2EnemyPositions;
	/// <summary>
	/// Two markers, used only when level 9 spawns its pair of bosses.
	/// </summary>
	public GameObject[] BossPositions;
	/// <summary>
	/// Three spawn points. Index 0 is used by levels 1, 4 and 6, index 1 by levels 2, 5 and 8, and
	/// index 2 by levels 9, 3 and 7.
	/// </summary>
	public GameObject[] Player_Positions;
	/// <summary>
	/// Panels[0] is shown on a win and Panels[1] on a loss. Panels[2] is hidden in both cases.
	/// </summary>
	public GameObject[] Panels;
	/// <summary>
	/// Per-level scenery switched on in Start. Level 5 turns on index 3, so four entries are
	/// needed.
	/// </summary>
	public GameObject[] Objects;
	/// <summary>
	/// levelcheck is set true once the kill count reaches the level's target and cleared below it.
	/// Levels 2, 9, 3, 4 and 5 need it true to take the win branch.
	/// </summary>
	public static  bool levelcheck;
	public static bool complete;
	public int i;
	/// <summary>
	/// Has two roles. The 2500 set in Start is a one-shot sentinel for reinforcements in levels 4,
	/// 7, 8 and 9, which set it to 0 after spawning. In level 5 it counts down once per frame to
	/// the next enemy wave.
	/// </summary>
	public int time;
	/// <summary>
	/// Chooses the template for the next level 5 wave: 0 gives enemies and 1 gives enemies1. Start
	/// does not reset it.
	/// </summary>
	public int co;
	/// <summary>
	/// Number of enemies spawned by level 5 waves. Waves stop once it reaches 16.
	/// </summary>
	public int banda;
	/// <summary>
	/// Seconds remaining. The 240 stays if Menu.Level_No matches no branch in Start.
	/// </summary>
	private float timeLeft = 240f;
	public Text Time_Text, Head_Shots_Text;
	private int MINUTES, SECONDS;

	private float startHeight;

	/// <summary>
	/// Gates the interstitial ad. Levels 5 to 8 rely on the true value set in Start, because they
	/// clear it only when an ad is actually shown.
	/// </summary>
	public static bool AdOnce = false;

	void Start()
	{
		// Forces a 1280x720 fullscreen resolution each time the level starts.
		Screen.SetResolution (1280, 720, true);
		// These statics survive scene reloads, so every run must reset them here before Update
		// reads them.
		comp = true;
		AdOnce = true;
		fail = true;
		time = 2500;
		count = 0;
		banda = 0;
		GamePlay.GetComponent<AudioSource> ().Play();
		// Read before the player is moved to its spawn point, so startHeight is the scene's starting
		// height and not the spawn height.
		startHeight = player.transform.position.y;

		// The branches below are separate ifs, but only one can match, since Level_No holds a
		// single value.
		if (Menu.Level_No == 1)
		{
			timeLeft = 180f;

			Objects[1].SetActive(true);
			player.transform.position = Player_Positions[0].transform.position;
			player.transform.rotation = Player_Positions[0].transform.rotation;

			for(i=0;i<16;i++)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
			// After the loop i is 16, which is even, so this always adds one more enemy at index
			// 16. Level 1 therefore starts with 17 enemies against a win at exactly 15 kills.
			if(i%2==0)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}

		if (Menu.Level_No == 2)
		{
			Objects[2].SetActive(true);
			timeLeft = 240f;

			player.transform.position = Player_Positions[1].transform.position;
			player.transform.rotation = Player_Positions[1].transform.rotation;


			for(i=0;i<16;i++)
			{
				// Even indices clone enemies at Level2EnemyPositions and odd ones clone enemies1
				// at Level1EnemyPositions, giving 8 of each. For example, i = 3 places enemies1 at
				// Level1EnemyPositions[3].
				if (i % 2 == 0)
				{
					Instantiate (enemies, Level2EnemyPositions [i].transform.position, Level2EnemyPositions [i].transform.rotation);
				}

				else
				{
					Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
				}
			}
		}
		// Level 9 is driven by Level2a. These 8 enemies plus the 2 bosses spawned at 8 kills make
		// 10, which matches its win at 10 kills.
		if (Menu.Level_No == 9)
		{
			timeLeft = 240f;

			Objects[0].SetActive(true);
			Objects[1].SetActive(true);
			Objects[2].SetActive(true);

			player.transform.position = Player_Positions[2].transform.position;
			player.transform.rotation = Player_Positions[2].transform.rotation;


			for(i=0;i<8;i++)
			{
				if (i % 2 == 0)
				{
					Instantiate (enemies, Level2EnemyPositions [i].transform.position, Level2EnemyPositions [i].transform.rotation);
				}

				else
				{
					Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
				}
			}
		}
		// Spawns 10 enemies but needs only 8 kills to win.
		if (Menu.Level_No == 3)
		{
			timeLeft = 360f;

			Objects[0].SetActive(true);

			player.transform.position = Player_Positions[2].transform.position;
			player.transform.rotation = Player_Positions[2].transform.rotation;

			for(i=0;i<10;i++)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}

		// Spawns 10 enemies1 here. Level4 adds 10 more later for a total of 20, against a win at
		// 15 kills.
		if (Menu.Level_No == 4)
		{
			timeLeft = 420f;
			Objects[1].SetActive(true);

			player.transform.position = Player_Positions[0].transform.position;
			player.transform.rotation = Player_Positions[0].transform.rotation;

			for(i=0;i<10;i++)
			{
				Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}

		}

		// Spawns 16 here, with odd indices reaching Level2EnemyPositions[15]. Level5 waves add up
		// to 16 more, and 24 kills win.
		if (Menu.Level_No == 5)
		{
			timeLeft = 480f;
			Objects[2].SetActive(true);
			Objects[3].SetActive(true);

			player.transform.position = Player_Positions[1].transform.position;
			player.transform.rotation = Player_Positions[1].transform.rotation;

			for(i=0;i<16;i++)
			{
				if (i % 2 == 0)
				{
					Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
				}

				else
				{
					Instantiate (enemies1, Level2EnemyPositions [i].transform.position, Level2EnemyPositions [i].transform.rotation);
				}
			}
		}

		if (Menu.Level_No == 6)
		{


			Objects[0].SetActive(true);

			player.transform.position = Player_Positions[0].transform.position;
			player.transform.rotation = Player_Positions[0].transform.rotation;

			timeLeft = 120f;

			// Indices 9 to 15 give 7 enemies, and 6 kills win.
			for(i=9;i<16;i++)
			{
				Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}
		// Spawns 9 enemies here. Level7 adds 3 at 8 kills for 12 in all, matching its win at 12.
		if (Menu.Level_No == 7)
		{
			Objects[1].SetActive(true);

			player.transform.position = Player_Positions[2].transform.position;
			player.transform.rotation = Player_Positions[2].transform.rotation;

			timeLeft = 240f;

			for(i=0;i<9;i++)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}

		// The 9 spawned here plus 4 below make 13. Reinforcements at 13 kills add 7 more for 20,
		// and 16 kills win.
		if (Menu.Level_No == 8)
		{
			Objects[2].SetActive(true);

			player.transform.position = Player_Positions[1].transform.position;
			player.transform.rotation = Player_Positions[1].transform.rotation;

			timeLeft = 420f;

			for(i=0;i<9;i++)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}

			// Level 8 adds 4 more enemies from indices 16 to 19, so the array needs 20 entries
			// for this level.
			for(i=16;i<20;i++)
			{
				Instantiate (enemies, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}
		// Instantiate copies the source's active state. Clones made above take whatever state
		// enemies had before this line, while spawns made later from Update copy the active state
		// set here.
		enemies.gameObject.SetActive (true);
	}

	/// <summary>
	/// Kill tally shown in the HUD and compared by every LevelN. Start sets it to 0.
	/// </summary>
	public static int  count  ;
	void  Update ()
	{
		// After a win or loss sets Time.timeScale to 0, Time.deltaTime is 0, so the timer freezes.
		// Update itself still runs every frame.
		timeLeft -= Time.deltaTime;
		// With timeLeft at 125.7, MINUTES is 2 and SECONDS is floor(5.7) = 5, which shows "02:05".
		// If timeLeft stops at -0.5, MINUTES is -1 and SECONDS is 59.
		MINUTES = Mathf.FloorToInt (timeLeft / 60);
		SECONDS = Mathf.FloorToInt (timeLeft - MINUTES * 60);
		Time_Text.text = string.Format ("T i me : {0:00}:{1:00}", MINUTES, SECONDS);
		Head_Shots_Text.text = "K i l l s : " + count.ToString ();
		// Any Level_No outside 1 to 9 only updates the timer and HUD, with no win or loss check.
		if (Menu.Level_No == 1) {Level1();}
		if (Menu.Level_No == 2) { Level2 (); }
		if (Menu.Level_No == 9) { Level2a (); }
		if (Menu.Level_No == 3) { Level3 (); }
		if (Menu.Level_No == 4) { Level4 (); }
		if (Menu.Level_No == 5) { Level5 (); }
		if (Menu.Level_No == 6) { Level6 (); }
		if (Menu.Level_No == 7) { Level7 (); }
		if (Menu.Level_No == 8) { Level8 (); }
	}

	public void Level1()
	{
		// Fires only while count is exactly 15, and comp keeps it to one frame.
		if (count == 15 && comp) 
		{
			
			// The banner name depends on the level group: levels 1, 2 and 9 use "CaveS", 3 to 5
			// use "JungleS" and 6 to 8 use "CityS".
			admob.Admob.Instance().removeNativeBanner("CaveS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			// Finds the player by tag rather than through the player field. Levels 6 to 8 leave
			// this component enabled.
			GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			// Records the level under its own key. For example, winning level 3 stores 3 under
			// "Level3".
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			// AdOnce is forced true, so the check below always passes. Win paths try Unity Ads
			// first and fall back to Heyzap, and AdOnce is cleared even if neither shows.
			AdOnce = true;
	        if (AdOnce) {
			    if (Advertisement.IsReady ()) {
				    Advertisement.Show ();
			    } else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				    Heyzap.HZInterstitialAd.Show ();
			    }
			    AdOnce = false;
		    }
			// Freezes scaled time, which stops the timer and physics, while Update keeps running.
			Time.timeScale = 0;

		}

		// The loss check runs after the win check, independently of it. Loss paths try Heyzap
		// before Unity Ads.
		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("CaveS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				AdOnce = true;
				if (AdOnce) {
				if ( Heyzap.HZInterstitialAd.IsAvailable()) {
					Heyzap.HZInterstitialAd.Show ();	
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
	}



	public void Level2()
	{
		// levelcheck is recomputed every frame before the win test reads it.
		if (count < 15)
		{
			levelcheck = false;
		}
		else { levelcheck = true; }

		// Fires at exactly 15 kills out of the 16 enemies spawned.
		if (count == 15 && levelcheck == true && comp)
		{
			admob.Admob.Instance().removeNativeBanner("CaveS");

			GamePlay.GetComponent<AudioSource> ().Stop();
			GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			AdOnce = true;
	        if (AdOnce) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				}
				AdOnce = false;
			}
			Time.timeScale = 0;
		}

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("CaveS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				AdOnce = true;
				if (AdOnce) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();	
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level2a()
	{
		if (count < 10)
		{
			levelcheck = false;
		}
		else { levelcheck = true; }

		// Fires once, at exactly 8 kills, when all the starting enemies are down. Setting time to
		// 0 stops the bosses from spawning again on later frames.
		if (count == 8 && time == 2500)
		{
			
			time=0;
			Instantiate (Boss, BossPositions [0].transform.position, BossPositions [0].transform.rotation);
			Instantiate (Boss, BossPositions [1].transform.position, BossPositions [1].transform.rotation);
		}

		// Needs exactly 10 kills: the 8 starting enemies plus both bosses.
		if (count == 10 && levelcheck == true && comp)
		{
			admob.Admob.Instance().removeNativeBanner("CaveS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			AdOnce = true;
	        if (AdOnce) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				}
				AdOnce = false;
			}
			Time.timeScale = 0;;
		}

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("CaveS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				AdOnce = true;
				if (AdOnce) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();	
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level3()
	{
		

		if (count < 8)
		{
			levelcheck = false;
		}
		else { levelcheck = true; }

		// Uses >=, so a count that goes past 8 still triggers the win.
		if (count >= 8 && levelcheck == true && comp)
		{
			admob.Admob.Instance().removeNativeBanner("JungleS");

			GamePlay.GetComponent<AudioSource> ().Stop();
			GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			AdOnce = true;
	        if (AdOnce) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				}
				AdOnce = false;
			}
			Time.timeScale = 0;;
		}



		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("JungleS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				AdOnce = true;
				if (AdOnce) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();	
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level4()
	{
		// The first frame with 3 or more kills spawns 10 enemies at Level2EnemyPositions 0 to 9.
		// The time sentinel makes this happen once.
		if (count >= 3 && time == 2500)
		{
			time=0;
			for(i=0;i<10;i++)
			{
				Instantiate (enemies, Level2EnemyPositions [i].transform.position, Level2EnemyPositions [i].transform.rotation);
			}
		}

		if (count < 15)
		{
			levelcheck = false;
		}
		else { levelcheck = true; }

		if (count >= 15 && levelcheck == true && comp)
		{
			admob.Admob.Instance().removeNativeBanner("JungleS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			AdOnce = true;
	        if (AdOnce) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				}
				AdOnce = false;
			}
			Time.timeScale = 0;;
		}

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("JungleS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				AdOnce = true;
				if (AdOnce) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();	
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
				AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level5()
	{
		// Counts Update calls, not seconds, so the spacing between waves depends on frame rate.
		// Starting from 2500, the first wave comes on the 2501st call.
		time = time - 1;

		if (count < 24)
		{
			levelcheck = false;
		}
		else { levelcheck = true; }

		if (count >= 24) {
			// Set on every frame that count is 24 or more, even after the win latch has cleared.
			Rotation.check = true;

			if (levelcheck == true && comp) {
				admob.Admob.Instance().removeNativeBanner("JungleS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[0].SetActive(true);
				Panels[2].SetActive(false);
				PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
				comp = false;

				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
				AdOnce = true;
	            if (AdOnce) {
					if (Advertisement.IsReady ()) {
						Advertisement.Show ();
					}
					else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.Show ();
					}
					AdOnce = false;
				}
				Time.timeScale = 0;;
			}
		}
		

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("JungleS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				GameObject.FindGameObjectWithTag("Player").GetComponent<NewControl>().enabled = false;
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				
				// AdOnce is not forced true here, so an interstitial is tried only if none has
				// cleared it since Start. It stays true when neither network is ready.
				if (AdOnce){
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();	
					AdOnce = false;
				}
				else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				AdOnce = false;
				}
				}
				Time.timeScale = 0;;
			}
		}



		// Trace: at time -1 a wave of enemies spawns and time becomes 500. After 501 more frames a
		// wave of enemies1 spawns and time becomes 1000. The pattern repeats until banda reaches
		// 16, which is four waves of four. Only one block can fire per frame, because each resets
		// time.
		if (banda < 16) {
			if (time < 0 && co == 0) {
				// The offsets are on the world x and z axes around the player's current position,
				// at the player's height, and each clone copies the player's rotation.
				Instantiate (enemies, new Vector3 (player.transform.position.x + 15, player.transform.position.y, player.transform.position.z - 25), player.transform.rotation);
				Instantiate (enemies, new Vector3 (player.transform.position.x + 35, player.transform.position.y, player.transform.position.z - 15), player.transform.rotation);
				Instantiate (enemies, new Vector3 (player.transform.position.x - 15, player.transform.position.y, player.transform.position.z - 25), player.transform.rotation);
				Instantiate (enemies, new Vector3 (player.transform.position.x - 35, player.transform.position.y, player.transform.position.z - 15), player.transform.rotation);
				time = 500;
				co = 1;
				banda = banda + 4;
			}

			if (time < 0 && co == 1) {
				Instantiate (enemies1, new Vector3 (player.transform.position.x + 15, player.transform.position.y, player.transform.position.z - 25), player.transform.rotation);
				Instantiate (enemies1, new Vector3 (player.transform.position.x + 35, player.transform.position.y, player.transform.position.z - 15), player.transform.rotation);
				Instantiate (enemies1, new Vector3 (player.transform.position.x - 15, player.transform.position.y, player.transform.position.z - 25), player.transform.rotation);
				Instantiate (enemies1, new Vector3 (player.transform.position.x - 35, player.transform.position.y, player.transform.position.z - 15), player.transform.rotation);
				time = 1000;
				co = 0;
				banda = banda + 4;
			}
		}
	}

	public void Level6()
	{
		// 7 enemies were spawned and 6 kills win. AdOnce is cleared only if an ad is actually
		// shown.
		if (count >= 6 && comp)
		{
			admob.Admob.Instance().removeNativeBanner("CityS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			if (AdOnce) {
				if (Advertisement.IsReady ())
				{
					Advertisement.Show ();
				AdOnce = false;
				} 
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				AdOnce = false;
				}
			}

			Time.timeScale = 0;;
		}

		// Falling below the height recorded in Start also counts as a loss in levels 6 to 8.
		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0 || player.transform.position.y < startHeight)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("CityS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				if (AdOnce) {
					if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.Show ();
				AdOnce = false;
					} 
				else if (Advertisement.IsReady ()) {
						Advertisement.Show ();
				AdOnce = false;
					}
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level7()
	{
		// At exactly 8 kills, spawns 3 enemies1 at indices 9 to 11. Setting time to 0 stops a
		// repeat.
		if (count == 8 && time == 2500)
		{
			time=0;
			for(i=9;i<12;i++)
			{
				Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}

		// Needs all 12 enemies: the 9 starting ones and the 3 reinforcements.
		if (count >= 12 && comp)
		{
			admob.Admob.Instance().removeNativeBanner("CityS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			if (AdOnce) {
				if (Advertisement.IsReady ())
				{
					Advertisement.Show ();
				AdOnce = false;
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
					AdOnce = false;
				}
			}
			Time.timeScale = 0;;
		}

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0 || player.transform.position.y < startHeight)
		{
			if (fail)
			{
				admob.Admob.Instance().removeNativeBanner("CityS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				if (AdOnce) {
					if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.Show ();
						AdOnce = false;
					}
					else if (Advertisement.IsReady ()) {
						Advertisement.Show ();
						AdOnce = false;
					}
				}
				Time.timeScale = 0;;
			}
		}
	}

	public void Level8()
	{
		// At exactly 13 kills, which is every starting enemy, spawns 7 enemies1 at indices 9 to
		// 15, once.
		if (count == 13 && time == 2500)
		{
			time=0;
			for(i=9;i<16;i++)
			{
				Instantiate (enemies1, Level1EnemyPositions [i].transform.position, Level1EnemyPositions [i].transform.rotation);
			}
		}

		// Wins at 16 of the 20 enemies spawned in total.
		if (count >= 16 && comp)
		{
			admob.Admob.Instance().removeNativeBanner("CityS");
			GamePlay.GetComponent<AudioSource> ().Stop();
			Panels[0].SetActive(true);
			Panels[2].SetActive(false);
			PlayerPrefs.SetInt("Level" + Menu.Level_No.ToString(), Menu.Level_No);
			comp = false;

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","completeR");
			if (AdOnce) {
				if (Advertisement.IsReady ())
				{
					Advertisement.Show ();
					AdOnce = false;
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
					AdOnce = false;
				}
			}
			Time.timeScale = 0;;
		}

		if (PlayerHealth.currentHealth <= 0 || timeLeft <= 0 || player.transform.position.y < startHeight)
		{
			if (fail)
			{
				
				admob.Admob.Instance().removeNativeBanner("CityS");
				GamePlay.GetComponent<AudioSource> ().Stop();
				Panels[1].SetActive(true);
				Panels[2].SetActive(false);
				fail = false;
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,320),admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-0000000000000000/0000000000","failR");
				if (AdOnce) {
					if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.Show ();
						AdOnce = false;
					}
					else if (Advertisement.IsReady ()) {
						Advertisement.Show ();
						AdOnce = false;
					}
				}
				Time.timeScale = 0;;
			}
		}
	}
}
