// A plain stand-in for the Heyzap ads SDK: it reaches no network. Fetch readies one ad of its
// kind, Show prints the kind it shows and uses the ad up.
using System;

namespace Heyzap
{
	public class HZAd<T>
	{
		static bool ready;

		public static void Fetch () {
			ready = true;
		}

		public static bool IsAvailable () {
			return ready;
		}

		public static void Show () {
			if (ready)
				Console.WriteLine ("Ad shown: " + typeof(T).Name);
			ready = false;
		}
	}

	public class HZInterstitialAd : HZAd<HZInterstitialAd> {}
	public class HZIncentivizedAd : HZAd<HZIncentivizedAd> {}
	public class HZVideoAd : HZAd<HZVideoAd> {}
}
