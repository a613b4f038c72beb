/*
 * Each enable shows a loaded interstitial at once through the shared controller.
 */
using UnityEngine;

public class NewAds : MonoBehaviour {
	void OnEnable () {
		// If an ad is available, ShowNow also restarts the controller's periodic countdown.
		GBNHZshow.Instance.ShowNow ();
	}
}
