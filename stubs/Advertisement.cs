// Stand-in for Unity Ads: an ad service that is always ready and says on the console what it shows.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// The result a rewarded ad hands on; a test may ask for another
		public static ShowResult result = ShowResult.Finished;

		/// <summary>
		/// Whether an interstitial ad is ready.
		/// </summary>
		public static bool IsReady()
		{
			return true;
		}

		/// <summary>
		/// Whether an ad of the placement is ready.
		/// </summary>
		public static bool IsReady( string placementId )
		{
			return true;
		}

		/// <summary>
		/// Shows an interstitial ad.
		/// </summary>
		public static void Show()
		{
			Console.WriteLine( "Advertisement: interstitial shown" );
		}

		/// <summary>
		/// Shows an ad of the placement and hands its result to options.resultCallback.
		/// </summary>
		public static void Show( string placementId, ShowOptions options )
		{
			Console.WriteLine( "Advertisement: " + placementId + " shown, " + result );
			options.resultCallback( result );
		}
	}
}
