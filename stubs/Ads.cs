// Plain stand-ins for the five ad networks' Unity plug-ins (AdMob, Unity Ads, Heyzap, StartApp, AppLovin): they
// can't be had here. They fetch nothing. Each network keeps only whether it was started and whether an ad is loaded,
// and writes one console line for each ad or banner that it shows or removes, so a run shows what appeared.
using System;
using System.Collections.Generic;

public class AdNetwork
{
	public static readonly List<AdNetwork> all = new List<AdNetwork> ();
	public readonly string name;
	public bool started, loaded;

	public AdNetwork (string name)
	{
		this.name = name;
		all.Add (this);
	}

	public bool ready { get { return started && loaded; } }

	// Showing uses the loaded ad up; with none ready nothing appears.
	public void Show ()
	{
		if (ready)
		{
			loaded = false;
			Console.WriteLine (name + ": interstitial shown");
		}
	}
}

namespace admob
{
	public class Admob
	{
		public static readonly AdNetwork network = new AdNetwork ("AdMob");
		static readonly Admob instance = new Admob ();

		public static Admob Instance ()
		{
			return instance;
		}

		public void initAdmob (string bannerUnitId, string interstitialUnitId)
		{
			network.started = true;
		}

		public void loadInterstitial ()
		{
			network.loaded = true;
		}

		public void showInterstitial ()
		{
			network.Show ();
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name)
		{
			Console.WriteLine ("AdMob: banner " + name + " shown, " + size.width + "x" + size.height + " at " + position);
		}

		public void removeNativeBanner (string name)
		{
			Console.WriteLine ("AdMob: banner " + name + " removed");
		}
	}

	public class AdSize
	{
		public int width, height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public enum AdPosition
	{
		TOP_CENTER,
		BOTTOM_RIGHT
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static readonly AdNetwork network = new AdNetwork ("Unity Ads");

		// Unity Ads loads its own ads once it is started.
		public static void Initialize (string gameId)
		{
			network.started = network.loaded = true;
		}

		public static bool IsReady ()
		{
			return network.ready;
		}

		public static void Show ()
		{
			network.Show ();
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options)
		{
			HZInterstitialAd.network.started = true;
		}
	}

	public static class HZInterstitialAd
	{
		public static readonly AdNetwork network = new AdNetwork ("Heyzap");

		public static void Fetch ()
		{
			network.loaded = true;
		}

		public static bool IsAvailable ()
		{
			return network.ready;
		}

		public static void Show ()
		{
			network.Show ();
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static readonly AdNetwork network = new AdNetwork ("StartApp");

		public static void init ()
		{
			network.started = true;
		}

		public static void loadAd ()
		{
			network.loaded = true;
		}

		public static void showAd ()
		{
			network.Show ();
		}
	}
}

public static class AppLovin
{
	public static readonly AdNetwork network = new AdNetwork ("AppLovin");

	// The key only identifies the app to AppLovin's servers, which are not reached here.
	public static void SetSdkKey (string key)
	{
	}

	public static void InitializeSdk ()
	{
		network.started = true;
	}

	public static void PreloadInterstitial ()
	{
		network.loaded = true;
	}

	public static void ShowInterstitial ()
	{
		network.Show ();
	}
}
