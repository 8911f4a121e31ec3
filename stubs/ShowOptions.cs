// Stand-in for Unity Ads: what to do once an ad is over.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		// Called with the result of the ad
		public Action<ShowResult> resultCallback;
	}
}
