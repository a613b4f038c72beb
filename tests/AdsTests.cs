using Heyzap;
using UnityEngine;
using Xunit;

public class AdsTests {
	public AdsTests () { //An empty scene and fresh stand-ins before each test
		Engine.Reset();
		HZInterstitialAd.Reset();
		HZIncentivizedAd.Reset();
	}

	static void Run (float seconds) { //Frames of 0.1 s
		// Rounding keeps the frame count exact: 1.4 s gives 14 frames even if seconds * 10 lands
		// just under 14 as a float.
		for (int n = (int)System.Math.Round(seconds * 10); n > 0; n--) {
			Engine.Frame(0.1f);
		}
	}

	static void AssertPaused (bool paused) {
		// Paused means timeScale and volume are both exactly 0; unpaused means both are 1.
		Assert.Equal(paused ? 0f : 1f, Time.timeScale);
		Assert.Equal(paused ? 0f : 1f, AudioListener.volume);
	}

	[Fact]
	public void NewAdsShowsAnInterstitialAtOnceAndCloseRestores () {
		GameObject scene = new GameObject("Ads");
		scene.AddComponent<GBNHZshow>();
		scene.AddComponent<NewAds>();
		AssertPaused(true);
		HZInterstitialAd.Close();
		AssertPaused(false);
		Assert.True(HZInterstitialAd.IsAvailable());
	}

	[Fact]
	public void AGameAlreadyPausedStaysPausedAfterTheAd () {
		new GameObject("Ads").AddComponent<GBNHZshow>();
		Time.timeScale = 0f;
		GBNHZshow.Instance.ShowNow();
		Assert.Equal(0f, AudioListener.volume);
		HZInterstitialAd.Close();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void ShowWithDelayShowsOnceTheDelayRunsOut () {
		new GameObject("Ads").AddComponent<GBNHZshow>().ShowWithDelay(0.5f);
		// Three frames stay under the 0.5 s delay, and seven pass it, so the check does not hang
		// on float error at exactly five frames.
		Run(0.3f);
		AssertPaused(false);
		Run(0.4f);
		AssertPaused(true);
	}

	[Fact]
	public void GBNHZshowShowsAfterItsLoadTimeThenEveryUpdatetime () {
		new GameObject("Ads").AddComponent<GBNHZshow>();
		Run(0.8f);
		AssertPaused(false);
		Run(0.4f);
		AssertPaused(true);
		HZInterstitialAd.Close();
		AssertPaused(false);
		// The next show must come between 118 and 121 s after the close.
		Run(118f);
		AssertPaused(false);
		Run(3f);
		AssertPaused(true);
	}

	[Fact]
	public void GBNHZshowRestartsItsWaitWhenNoAdCame () {
		HZInterstitialAd.NoFill = true;
		new GameObject("Ads").AddComponent<GBNHZshow>();
		Run(2.5f);
		HZInterstitialAd.NoFill = false;
		// Once the fill returns, this fetch makes an ad available at once.
		HZInterstitialAd.Fetch();
		Run(115f); //Not shown: the wait restarted from updatetime
		AssertPaused(false);
		Run(6f);
		AssertPaused(true);
	}

	static (MenuManager, GBNHZbtnReward) RewardScene (int rewardType) {
		MenuManager menu = new GameObject("Menu").AddComponent<MenuManager>();
		GBNHZbtnReward btn = new GameObject("RewardButton").AddComponent<GBNHZbtnReward>();
		btn.rewardType = rewardType;
		btn.OnClick();
		return (menu, btn);
	}

	[Fact]
	public void TheRewardedVideoShowsAfterItsLoadAndPaysWhenWatched () {
		(MenuManager menu, GBNHZbtnReward btn) = RewardScene(0);
		btn.OnClick(); //While loading: starts nothing
		Run(1.4f);
		AssertPaused(false);
		Run(0.2f);
		AssertPaused(true);
		// The reward object is gone once its video shows, and the next click can start a new one.
		Assert.Null(Object.FindObjectOfType<GBNHZshowReward>());
		btn.OnClick(); //Loading ended: this click works
		Assert.NotNull(Object.FindObjectOfType<GBNHZshowReward>());
		// Closing early sends incentivized_result_incomplete and then hide.
		HZIncentivizedAd.Close(false); //Closed before its end: no pay
		AssertPaused(false);
		Assert.Equal(0, menu.money);
		Run(1.6f);
		HZIncentivizedAd.Close();
		Assert.Equal(100, menu.money);
	}

	[Fact]
	public void TheRewardGivesUpAfterItsTimeOut () {
		HZIncentivizedAd.NoFill = true;
		(MenuManager menu, GBNHZbtnReward btn) = RewardScene(0);
		// The timeout falls between 3.4 and 3.6 s; after it, a click starts a new load.
		Run(3.4f);
		Assert.NotNull(Object.FindObjectOfType<GBNHZshowReward>());
		Run(0.2f);
		Assert.Null(Object.FindObjectOfType<GBNHZshowReward>());
		btn.OnClick();
		Assert.NotNull(Object.FindObjectOfType<GBNHZshowReward>());
		Assert.Equal(0, menu.money);
	}

	[Fact]
	public void RewardTypeOneClosesWithoutPay () {
		(MenuManager menu, GBNHZbtnReward btn) = RewardScene(1);
		Run(1.6f);
		AssertPaused(true);
		HZIncentivizedAd.Close();
		Assert.Equal(0, menu.money);
	}
}
