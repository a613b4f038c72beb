// The start: a scene of the game's ad scripts, its frames run as the engine would, the player's part played here.
using System;
using Heyzap;
using UnityEngine;

class Program {
	static MenuManager menu;

	static void Main () {
		menu = new GameObject("Menu").AddComponent<MenuManager>();
		new GameObject("Ads").AddComponent<GBNHZshow>();
		GBNHZbtnReward btn = new GameObject("RewardButton").AddComponent<GBNHZbtnReward>();
		Run(1.5f); //The interstitial comes after its load time
		HZInterstitialAd.Close(); //The player closes it
		Print();
		btn.OnClick(); //The player asks for a rewarded video
		Run(2f);
		HZIncentivizedAd.Close(); //The player watched it
		Print();
	}

	static void Run (float seconds) {
		for (int i = 0; i < seconds * 10; i++) {
			Engine.Frame(0.1f);
		}
		Print();
	}

	static void Print () {
		Console.WriteLine("timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", money " + menu.money);
	}
}
