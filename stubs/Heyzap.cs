// Stand-in for the Heyzap ad SDK: no network; Fetch loads an ad at once unless NoFill, Close plays the player closing it.
using UnityEngine;

namespace Heyzap {
	public class HZAd<T> {
		public delegate void AdDisplayListener (string adState, string adTag);

		public static bool NoFill; //Set only by a test's or the example's own call
		static AdDisplayListener listener;
		static bool loaded, up;

		static void Send (string adState) {
			Debug.Log(typeof(T).Name + ": " + adState);
			listener?.Invoke(adState, "default");
		}

		public static void SetDisplayListener (AdDisplayListener l) {
			listener = l;
		}

		public static void Fetch () {
			loaded = !NoFill;
			Send(loaded ? "available" : "fetch_failed");
		}

		public static bool IsAvailable () {
			return loaded;
		}

		public static void Show () {
			if (!loaded) {
				Send("failed");
				return;
			}
			loaded = false;
			up = true;
			Send("show");
		}

		public static void Close (bool watched = true) { //The player closes the ad, a video watched to the end or not
			if (up) {
				up = false;
				if (typeof(T) == typeof(HZIncentivizedAd)) {
					Send(watched ? "incentivized_result_complete" : "incentivized_result_incomplete");
				}
				Send("hide");
			}
		}

		public static void Reset () {
			NoFill = loaded = up = false;
			listener = null;
		}
	}

	public class HZInterstitialAd : HZAd<HZInterstitialAd> { }

	public class HZIncentivizedAd : HZAd<HZIncentivizedAd> { }
}
