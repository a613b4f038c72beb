using UnityEngine;

public class MenuManager : MonoBehaviour {
	public int money; //Деньги игрока

	public void GiveHimSomeMoney () { //Награда за видео
		// Each call adds a fixed 100, with no upper limit.
		money += 100;
		Debug.Log("Money: " + money);
	}
}
