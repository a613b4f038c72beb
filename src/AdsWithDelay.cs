using UnityEngine;

public class AdsWithDelay : MonoBehaviour {
	public float delay; //Задержка

	void Update () { //Ждём задержку, затем показываем рекламу
		// Unscaled time keeps the countdown running while the game is paused.
		delay -= Time.unscaledDeltaTime;
		if (delay <= 0f) {
			GBNHZshow.Instance.ShowNow ();
			Destroy (this.gameObject); //Удаляем объект
		}
	}
}
