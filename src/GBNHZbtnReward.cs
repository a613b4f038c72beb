using UnityEngine;

public class GBNHZbtnReward : MonoBehaviour {
	public int rewardType;
	private bool loading;

	public void OnClick () { //Нажали кнопку: запускаем видео
		if (loading) {
			return; //Видео уже загружается
		}
		// Stays set until EndLoading is called, so repeated clicks create only one reward object.
		loading = true;
		GBNHZshowReward reward = new GameObject("GBNHZshowReward").AddComponent<GBNHZshowReward>();
		reward.btn = gameObject;
		reward.rewardType = rewardType;
	}

	public void EndLoading () { //Загрузка закончена
		loading = false;
	}
}
