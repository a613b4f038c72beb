using UnityEngine;

public class GBNHZshow : MonoBehaviour {
	private static GBNHZshow _instance;

	public static GBNHZshow Instance {
		get{ 
			// Returns null if the scene holds no GBNHZshow.
			if (_instance == null) {
				_instance = FindObjectOfType<GBNHZshow>();
			}
			return _instance;
		}
	}

	public float t;
	private bool isPause;
	//Настройки
	public bool showOnEnable = true; //Показ при включении
	public float loadtime = 1f; //Время загрузки
	public float updatetime = 120f; //Время обновления

	void Awake() {
		Heyzap.HZInterstitialAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if ( adState.Equals("show") ) {
				//Show the ad
				PauseOn();
			}
			if ( adState.Equals("hide") ) {
				//Hide the ad
				
				//Закрыли рекламу с видео или без
				PauseOff();
				
				// Loads the next ad so a later Show finds one ready.
				Heyzap.HZInterstitialAd.Fetch(); //Обновляем рекламу после закрытия;
			}
			if ( adState.Equals("click") ) {
				//Нажали и перешли по рекламе
			}
			if ( adState.Equals("failed") ) {
				//Не появился интертиальник
			}
			if ( adState.Equals("available") ) {
				//Ad loaded
			}
			if ( adState.Equals("fetch_failed") ) {
				//Fetch failed
			}
			if ( adState.Equals("audio_starting") ) {
				
			}
			if ( adState.Equals("audio_finished") ) {
				
			}
		};
		Heyzap.HZInterstitialAd.SetDisplayListener(listener); //Листнер
	}

	void OnEnable () {
		t = updatetime;
		if (showOnEnable) {
			Show ();
		}
		Heyzap.HZInterstitialAd.Fetch(); //Обновляем рекламу при включении;
	}

	/// <summary>
	/// Remembers a pause that was already on, so closing the ad leaves the game paused instead of
	/// resuming it.
	/// </summary>
	void PauseOn () {
		if (Time.timeScale == 0f) {
			isPause = true;
		}
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
	}

	/// <summary>
	/// Resumes only if the game was running when the ad opened; volume is set to 1 either way.
	/// </summary>
	void PauseOff () {
		Time.timeScale = 1f;
		if (isPause) {
			Time.timeScale = 0f;
			isPause = false;
		}
		AudioListener.volume = 1f;
	}

	public void Show () { //Метод для показа рекламы
		Debug.Log("Show ADS");
		// Only arms the timer; the ad appears from Update once t is below zero and an ad is
		// loaded.
		t = loadtime;
	}

	public void ShowNow () { //Метод для показа рекламы
		Debug.Log("Show ADS");
		if ( Heyzap.HZInterstitialAd.IsAvailable() ) {
			t = updatetime;
			Heyzap.HZInterstitialAd.Show();
		}
	}

	public void ShowWithDelay (float delay) { //Показ через некоторое время
		GameObject delayObject = new GameObject("GBNHZadsWithDelay_"+delay.ToString()); //Создаем объект на котором будет происходить преыв задержки
		AdsWithDelay adsDelay = delayObject.AddComponent<AdsWithDelay>(); //Добавляем к объекту скрипт ожидания
		adsDelay.delay = delay; //Установка задержки
	}
	
	// Update is called once per frame
	void Update () { //Этот метод проверяет таймер и показывает рекламу при его истечении
		t -= Time.unscaledDeltaTime; //Unscaled time keeps the timer running while timeScale is 0
		if (t < 0) {
			if ( Heyzap.HZInterstitialAd.IsAvailable() ) { //Проверяем готовность рекламы
				t = updatetime; //Если где-то ошибка через n секунд предлогается попробовать ещё раз
				Heyzap.HZInterstitialAd.Show(); //Показываем рекламу
			}
			// With loadtime 1, once t falls below -1.2 with no ad ready, the timer restarts from
			// updatetime.
			if (t < -loadtime*1.2f) {
				t = updatetime;
			}
		}
	}
}
