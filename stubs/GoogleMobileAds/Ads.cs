// Ad service stand-in for the Google Mobile Ads plug-in: only the types the scripts use and
// lack. No ad is fetched; banners and interstitials print what they would show, hide or destroy.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public HashSet<string> Keywords { get; } = new HashSet<string>();
		public List<string> TestDevices { get; } = new List<string>();
		public DateTime? Birthday { get; private set; }
		public Gender? Gender { get; private set; }
		public bool? TagForChildDirectedTreatment { get; private set; }
		public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();

		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public AdSize(int width, int height) { Width = width; Height = height; }

		public int Width { get; private set; }

		public int Height { get; private set; }
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

		public void LoadAd(AdRequest request) { Show(); }

		public void Show() { UnityEngine.Engine.Output.WriteLine("ad: banner shown at " + position); }

		public void Hide() { UnityEngine.Engine.Output.WriteLine("ad: banner hidden"); }

		public void Destroy() { UnityEngine.Engine.Output.WriteLine("ad: banner destroyed"); }
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		/// <summary>
		/// Loading finishes at once in this stub, so IsLoaded is true straight after LoadAd. The
		/// real plug-in fetches the ad over the network and reports it loaded only once it arrives.
		/// </summary>
		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show() { UnityEngine.Engine.Output.WriteLine("ad: interstitial shown"); }
	}
}

namespace GoogleMobileAds.iOS
{
	/// <summary>The native iOS calls; there is no iOS plug-in here, so they keep nothing.</summary>
	internal static class Externs
	{
		/// <summary>
		/// This returns a zero pointer where the native plug-in creates a request object, and the
		/// setters below store nothing.
		/// </summary>
		internal static IntPtr GADUCreateRequest() { return IntPtr.Zero; }
		internal static void GADUAddKeyword(IntPtr request, string keyword) { }
		internal static void GADUAddTestDevice(IntPtr request, string deviceId) { }
		internal static void GADUSetBirthday(IntPtr request, int year, int month, int day) { }
		internal static void GADUSetGender(IntPtr request, int genderCode) { }
		internal static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment) { }
		internal static void GADUSetExtra(IntPtr request, string key, string value) { }
		internal static void GADUSetRequestAgent(IntPtr request, string requestAgent) { }
	}
}
