// Ad service stand-in for Unity Ads: no ad is fetched or shown. Every placement is ready; Show
// prints "ad: <placement>" and reports Finished, unless a test set another result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>The result the next ads report; only a test sets it.</summary>
		public static ShowResult testResult = ShowResult.Finished;

		public static bool IsReady() { return true; }

		public static bool IsReady(string placementId) { return true; }

		public static void Show() { Show("video", null); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Engine.Output.WriteLine("ad: " + placementId);
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(testResult);
		}
	}
}
