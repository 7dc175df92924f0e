using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh install and loads the menu scene that the start builds.
public abstract class MenuTest {
	protected MenuScene scene;
	protected GameManager g;

	protected MenuTest() {
		StandIn.Reset();
		LevelManager.isPauseBacktoHome = false;
		LevelManager.isLevCompttoHome = false;
	}

	// Builds the scene, then sends Awake and Start, as the start does.
	protected void Open() {
		// A new scene is built on each call, but saved values carry over, as they would across app
		// launches.
		scene = new MenuScene();
		g = scene.game;
		// Awake goes to every script before any Start, as in Unity, so statics such as
		// AdmobManagerAds.Admob_AdsInstance are set before a Start can use them.
		scene.SendAll("Awake");
		scene.SendAll("Start");
	}

	// Typed lines, each followed by one Update frame.
	protected void Run(params string[] lines) {
		// Each line is followed by its own Update frame, and a released Escape lasts only that
		// frame, so each step sees one key press.
		foreach (string line in lines) scene.Run(line);
	}

	/// <summary>
	/// The newest printed line, for checking what a button did last.
	/// </summary>
	protected static string LastSaid() { return StandIn.Said.Last(); }
}

// One test a job.
public class Jobs : MenuTest {
	[Fact]
	public void FirstLaunchSeedsTheDefaults() {
		Open();
		// A fresh install is seeded with 200 coins, LevelNum 1, controll 1 and the first car
		// bought (3).
		Assert.Equal(new[] { 200, 1, 1, 3 }, new[] { "Coins", "LevelNum", "controll", "Car0" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void MenuStartShowsTheAdsOwedAndHidesBoughtItems() {
		// Both return flags are set, as when coming back from a paused or completed level, along
		// with a level unlock already handled (2).
		LevelManager.isPauseBacktoHome = true;
		LevelManager.isLevCompttoHome = true;
		PlayerPrefs.SetInt("UnlockAllLevels", 2);
		Open();
		Assert.Equal("1.0 Version", g.infoVersnTxt.text);
		// One Chartboost and one AdMob interstitial are expected for the two flags together, and
		// both flags must be cleared afterwards.
		Assert.Equal(1, Chartboost.shownCount);
		Assert.Equal(1, InterstitialAd.shownCount);
		Assert.False(LevelManager.isPauseBacktoHome || LevelManager.isLevCompttoHome || g.UnlockAllLevels.activeSelf);
		Assert.DoesNotContain(g.levelselObj.levelLocks, l => l.activeSelf);
		Assert.True(g.homeCarAnim.GetBool("opendoor"));
	}

	[Fact]
	public void BackKeyWalksBackThenOpensTheExitPrompt() {
		Open();
		// From the level page each Escape steps back one screen, to car selection and then home;
		// the third opens the exit prompt and a fourth closes it.
		Run("HometoSelMenu", "SeltoLevelMenu", "Escape");
		Assert.True(g.SelectionMenuObj.activeSelf);
		Run("Escape");
		Assert.True(g.MainMenuObj.activeSelf);
		Run("Escape");
		Assert.True(g.exitMenuObj.activeSelf);
		Run("Escape");
		Assert.True(g.MainMenuObj.activeSelf && !g.exitMenuObj.activeSelf);
	}

	[Fact]
	public void FinishedPurchasesHideTheirButtonsAndShowTheirPrompts() {
		Open();
		// A value of 1 marks a purchase just made, and one Update frame is enough to act on it.
		foreach (string flag in new[] { "Spacial", "UnlockAll", "UnlockAllLevels", "FullUnlock", "NoAds" }) PlayerPrefs.SetInt(flag, 1);
		// An empty line sends no button, only the Update frame.
		Run("");
		Assert.False(g.spacialofferBtn.activeSelf || g.UnlockAll.activeSelf || g.UnlockAllLevels.activeSelf || g.FullUnlockBtn.activeSelf || g.removeadsbtn.activeSelf);
		Assert.True(g.spacialofferSuccess.activeSelf && g.successPromptUnlockObj.activeSelf);
		Assert.DoesNotContain(g.levelselObj.levelLocks, l => l.activeSelf);
		// These three flags move from 1 to 2 once handled; Spacial stays at 1 until its OK button,
		// as the next test shows.
		Assert.Equal(new[] { 2, 2, 2 }, new[] { "UnlockAllLevels", "FullUnlock", "NoAds" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void OkClosesTheSuccessPromptsForGood() {
		Open();
		PlayerPrefs.SetInt("Spacial", 1);
		PlayerPrefs.SetInt("UnlockAll", 1);
		Run("");
		// Hiding the prompt by hand does not last: Spacial is still 1, so the next frame shows it
		// again.
		g.spacialofferSuccess.SetActive(false);
		Run("");
		Assert.True(g.spacialofferSuccess.activeSelf);
		// Car 1 with its lock on checks that the unlock OK also refreshes the selected car's lock,
		// which UnlockAll 1 opens.
		g.carpowerObj.currentCar = 1;
		g.carpowerObj.lockObj.SetActive(true);
		Run("OkPromptOffer", "OkPromptUnlock");
		Assert.False(g.spacialofferSuccess.activeSelf || g.successPromptUnlockObj.activeSelf || g.carpowerObj.lockObj.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Spacial"));
	}

	[Fact]
	public void ScenesLoadByBuildIndex() {
		Open();
		// LoadLevel is a button method given the int 1; the three buttons should leave LoadScene
		// 1, then Application.LoadLevel 1 and 0, in that order.
		Run("LoadLevel 1", "LoadNextLev", "LoadPrevLev");
		Assert.Equal(new[] { "LoadScene 1", "LoadLevel 1", "LoadLevel 0" }, StandIn.Said.Where(l => l.StartsWith("Load")));
	}

	[Fact]
	public void ExitPromptShowsAnAdAndOneBackgroundThenCancelsOrQuits() {
		Open();
		Run("ExitMenu");
		Assert.True(g.exitMenuObj.activeSelf);
		Assert.Equal(1, InterstitialAd.shownCount);
		// Only the count of shown backgrounds is checked, not which one.
		Assert.Single(new[] { g.BgImg1, g.BgImg2, g.BgImg3, g.BgImg4, g.BgImg5 }, b => b.activeSelf);
		Run("cancelMenu");
		Assert.True(g.MainMenuObj.activeSelf && !g.exitMenuObj.activeSelf);
		// quitRequested is also what stops the example host's read loop.
		Run("quietgame");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void MenuMovesBetweenHomeCarsAndLevels() {
		Open();
		Run("HometoSelMenu");
		// The garage camera has two views, so NextTarget steps from 0 to 1 here and wraps back to
		// 0 on the way home.
		Assert.Equal(1, g.cameraObj.currentTarget);
		Assert.True(g.powerAnim.All(p => p.gameObject.activeSelf && p.playedForward));
		Assert.True(g.carpowerObj.carModels[0].activeSelf && g.homeCarAnim.GetBool("closedoor"));
		Assert.Equal(1, InterstitialAd.shownCount);
		Run("SeltoHomeMenu");
		Assert.Equal(0, g.cameraObj.currentTarget);
		Assert.True(g.MainMenuObj.activeSelf && g.homeCarAnim.GetBool("opendoor") && !g.powerAnim[0].gameObject.activeSelf);
		Run("HometoSelMenu", "SeltoLevelMenu");
		Assert.True(g.LevelPageObj.activeSelf && !g.SelectionMenuObj.activeSelf);
		Run("LeveltoSelMenu");
		Assert.True(g.SelectionMenuObj.activeSelf && g.powerAnim[0].gameObject.activeSelf);
		Assert.Equal(1, Chartboost.shownCount);
	}

	[Fact]
	public void OverlaysOpenAndClose() {
		Open();
		// The color menu and the cash store open together over home and hide it; the second
		// showCustomization closes the color menu, and OptionMenu toggles the sound menu.
		Run("showCustomization", "CashStoreShow");
		Assert.True(g.colorMenuObj.activeSelf && g.cashStoreObj.activeSelf && !g.MainMenuObj.activeSelf);
		Run("showCustomization", "CashStoreHide", "OptionMenu");
		Assert.True(!g.colorMenuObj.activeSelf && !g.cashStoreObj.activeSelf && g.soundMenuObj.activeSelf);
		Run("OptionMenu");
		Assert.True(!g.soundMenuObj.activeSelf && g.MainMenuObj.activeSelf);
	}

	[Fact]
	public void LinksOpenTheirPagesAndThePromoClickCounts() {
		Open();
		Run("showPrivacyMenu", "ShareGame", "MoreApp", "GameAds1", "GameAds2");
		// Five links each print one OpenURL line, and the promo counts its click because its link
		// is set.
		Assert.Equal(5, StandIn.Said.Count(l => l.StartsWith("OpenURL http")));
		Assert.Contains("OpenURL " + scene.promo.s1Link, StandIn.Said);
		Assert.Equal(1, PlayerPrefs.GetInt("ClickCount"));
	}

	[Fact]
	public void ButtonsPlayTheClickAndBackSounds() {
		Open();
		Run("OptionMenu");
		// The sound must be the last line printed, after anything else the button prints.
		Assert.Equal("Sound ButtonClick", LastSaid());
		Run("cancelMenu");
		Assert.Equal("Sound Back", LastSaid());
	}

	[Fact]
	public void ChartboostShowsTheCachedAdAndCachesTheNext() {
		Open();
		// Start has cached an ad, so showAds shows it and then caches the next one.
		Run("showAds");
		Assert.Equal(1, Chartboost.shownCount);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
	}

	[Fact]
	public void RewardedVideoGrantsWhatTheSavedButtonAsks() {
		Open();
		// buttonIndexShow saves which reward the next finished video grants: 0 gives 200 coins
		// (200 to 400), 1 resumes the failed level, 2 goes on to the next level and 3 pays the
		// level reward again.
		Run("buttonIndexShow 0", "ShowRewardedAd");
		Assert.Equal(400, PlayerPrefs.GetInt("Coins"));
		scene.rewardedAds.levelFailedObj.SetActive(true);
		// timeScale 0 is set by hand, so the reward must set it back to 1.
		Time.timeScale = 0;
		Run("buttonIndexShow 1", "ShowRewardedAd");
		Assert.True(!scene.rewardedAds.levelFailedObj.activeSelf && scene.rewardedAds.controllObj.activeSelf);
		Assert.True(Time.timeScale == 1 && scene.level.PlayerSrObj.steeringWheelControl);
		Run("buttonIndexShow 2", "ShowRewardedAd");
		// LevelNum goes from 1 to 2 and LevelID from 0 to 1, as NextLev adds one to LevelID and
		// loads scene 1.
		Assert.Equal(new[] { 2, 1 }, new[] { "LevelNum", "LevelID" }.Select(PlayerPrefs.GetInt));
		Assert.Equal("LoadScene 1", LastSaid());
		Run("buttonIndexShow 3", "ShowRewardedAd");
		// Button 3 adds levelReward, 100 in this scene, so 400 becomes 500.
		Assert.Equal(400 + scene.level.levelReward, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void FreeCashShowsTheVideoAndContinueKeepsItsFlag() {
		Open();
		// The free cash video also pays 200, and ContinueLevel true sets the static flag.
		Run("FreeCashMenu", "ContinueLevel true");
		Assert.Equal(400, PlayerPrefs.GetInt("Coins"));
		Assert.True(UnityAdsExample.iscontinueads);
	}
}
