// Stand-ins for the ad SDKs: Unity Ads (UnityEngine.Advertisements), AdMob (GoogleMobileAds.Api),
// Chartboost (ChartboostSDK), the GSS ad SDK (GssAdSdk), the studio's AlternateAdCall and its
// AdNetworkID_Android store addresses. No ad network is reached: a request is filled one second of
// game time after it is made, and showing an ad writes "ad: <what>" and uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	internal class AdSlot
	{
		double requestedAt = -1;

		internal void Request()
		{
			if (requestedAt < 0)
			{
				requestedAt = Engine.time;
			}
		}

		internal bool Ready
		{
			get { return requestedAt >= 0 && Engine.time + 1e-6 >= requestedAt + 1; }
		}

		internal void Show(string what)
		{
			if (Ready)
			{
				requestedAt = -1;
				Engine.Write("ad: " + what);
			}
		}
	}

	internal static class AdFill
	{
		internal static void Clear()
		{
			Advertisements.Advertisement.slot = new AdSlot();
			ChartboostSDK.Chartboost.slots.Clear();
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static AdSlot slot = new AdSlot();

		public static void Initialize(string gameId, bool testMode)
		{
			slot.Request();
		}

		public static bool IsReady()
		{
			return slot.Ready;
		}

		public static void Show()
		{
			slot.Show("unity ads video");
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		readonly AdSlot slot = new AdSlot();

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			slot.Request();
		}

		public bool IsLoaded()
		{
			return slot.Ready;
		}

		public void Show()
		{
			slot.Show("admob interstitial");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		internal static readonly Dictionary<CBLocation, AdSlot> slots = new Dictionary<CBLocation, AdSlot>();

		public static void cacheInterstitial(CBLocation location)
		{
			Slot(location).Request();
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return Slot(location).Ready;
		}

		public static void showInterstitial(CBLocation location)
		{
			Slot(location).Show("chartboost interstitial (" + location + ")");
		}

		static AdSlot Slot(CBLocation location)
		{
			if (!slots.TryGetValue(location, out AdSlot slot))
			{
				slot = slots[location] = new AdSlot();
			}
			return slot;
		}
	}
}

namespace GssAdSdk
{
	/// <summary>
	/// The script that the SDK answers once it has asked its ad server.
	/// </summary>
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure(string errorMsg);
		public abstract void NetworkCallSuccess(string data);
	}

	/// <summary>
	/// Asks the SDK's ad server and answers the delegate. There is no ad server to reach here, so
	/// the answer is NetworkCallFailure.
	/// </summary>
	public class NetworkHandler
	{
		readonly GSSNetworkHandlerDelegate handler;

		public NetworkHandler(GSSNetworkHandlerDelegate handler)
		{
			this.handler = handler;
		}

		internal void Ask()
		{
			handler.NetworkCallFailure("no ad server");
		}
	}

	public static class TenlogixAds
	{
		public const int ORIENTATION_PORTRAIT = 1;
		public static bool tenlogixAdsSdk_initialized;

		/// <summary>
		/// Takes the app's settings and asks the ad server through the handler.
		/// </summary>
		public static void setConfig(bool debugMode, string packageName, string appName, string bundleVersion, NetworkHandler networkHandler, int screenOrientation)
		{
			networkHandler.Ask();
		}

		public static void init(string data)
		{
			tenlogixAdsSdk_initialized = true;
			Engine.Write("ad sdk: started " + (data == null ? "without server data" : "with server data"));
		}

		public static void onApplicationQuit()
		{
			Engine.Write("ad sdk: quit");
		}
	}
}

public static class AlternateAdCall
{
	public static void CallInterstitialAd(string reason)
	{
		Engine.Write("ad: alternate interstitial (" + reason + ")");
	}
}

/// <summary>
/// The store addresses: placeholders.
/// </summary>
public static class AdNetworkID_Android
{
	public const string RateApp_URL = "https://store.example/rate";
	public const string MORE_APPS_URL = "https://store.example/more-apps";
}
