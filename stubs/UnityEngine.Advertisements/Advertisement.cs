// Stand-in for Unity Ads (an ad service, not reachable here): ready once initialised; a shown ad plays
// no video and finishes at once.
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
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
