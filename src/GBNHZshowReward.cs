using UnityEngine;

public class GBNHZshowReward : MonoBehaviour {
	
	public GameObject btn;
	public int rewardType;

	private bool isPause;
	private float t;
	private bool showOnEnable = true;
	private float loadtime = 3.5f;
	private float updatetime = 10000f;

	void Awake () {
		loadtime = 3.5f;
		updatetime = 10000f;
		// Fetching starts as soon as the object is created.
		ShowReward ();
	}

	// Use this for initialization
	void Start () {
		Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if ( adState.Equals("show") ) {
				//Show the ad
				PauseOn();
			}
			if ( adState.Equals("hide") ) {
				//Hide the ad
				//Закрыли рекламу с видео или без
				PauseOff();
			}
			if ( adState.Equals("incentivized_result_complete") ) {
				// Only a video watched to the end pays; rewardType 1 and any other value grant nothing.
				if (rewardType == 0) { //Если деньги
					GameObject.FindObjectOfType<MenuManager>().GiveHimSomeMoney(); //Выдаём деньги
				} else if (rewardType == 1) {
				}
			}
			if ( adState.Equals("click") ) {
				//Нажали и перешли по рекламе
			}
			if ( adState.Equals("failed") ) {
				//Не появился видеоплер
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
		Heyzap.HZIncentivizedAd.SetDisplayListener(listener);
	}

	void PauseOn () {
		if (Time.timeScale == 0f) {
			isPause = true;
		}
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
	}
	
	void PauseOff () {
		Time.timeScale = 1f;
		if (isPause) {
			Time.timeScale = 0f;
			isPause = false;
		}
		AudioListener.volume = 1f;
	}

	public void ShowReward () {//Начало показа видео
		t = loadtime;
		Heyzap.HZIncentivizedAd.Fetch ();
	}

	// Update is called once per frame
	void Update () { //Обновляем таймер для загрузки видео
		// Unscaled time keeps the timeout running while timeScale is 0.
		t -= Time.unscaledDeltaTime;
		// Availability is polled only in the last 2 s of the 3.5 s window, that is after 1.5 s of
		// loading.
		if (t < 2f) {
			if (t < 0) {
				// btn must hold a GBNHZbtnReward, or this throws.
				btn.GetComponent<GBNHZbtnReward>().EndLoading();//Видимо видео не загрузилось
				Destroy(this.gameObject); //Удаляем объект
			}
			if ( Heyzap.HZIncentivizedAd.IsAvailable() ) { //Если загрузились то все хорошо
				t = updatetime;
				Heyzap.HZIncentivizedAd.Show();//Показываем
				btn.GetComponent<GBNHZbtnReward>().EndLoading();
				Destroy(this.gameObject); //Удаляем объект после просмотра чтобы не окался где попало
			}
		}
	}
}
