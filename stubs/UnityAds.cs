// Stand-in for Unity Ads (UnityEngine.Advertisements): always ready, it prints what it would show
// and reports the result through the callback: Finished, unless a test has set Skipped or Failed.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady() { return true; }
		public static bool IsReady(string zone) { return true; }
		public static void Show() { Show("defaultZone", null); }

		public static void Show(string zone, ShowOptions options)
		{
			Debug.Log("Unity Ads: video " + zone);
			if (options != null && options.resultCallback != null)
				options.resultCallback(result);
		}
	}
}
