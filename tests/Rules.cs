/*
 * Checks the branches that the jobs rely on: saved values and NoAds across launches, Escape and
 * the store over other screens, the promo link, Chartboost caching, the level unlock, and rewarded
 * videos that are skipped, fail or are not ready. Each test starts from MenuTest's fresh install.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The rules and branches that the jobs rest on.
public class Rules : MenuTest {
	[Fact]
	public void LaterLaunchesKeepSavedValuesAndNoAdsHidesItsButtons() {
		Open();
		PlayerPrefs.SetInt("Coins", 50);
		PlayerPrefs.SetInt("controll", 2);
		PlayerPrefs.SetInt("NoAds", 1);
		// The second Open, with no reset in between, acts as a later launch, so the saved Coins
		// and controll must be kept, not reseeded.
		Open();
		Assert.Equal(new[] { 50, 2 }, new[] { "Coins", "controll" }.Select(PlayerPrefs.GetInt));
		Assert.False(g.removeadsbtn.activeSelf || g.restorebtn.activeSelf);
	}

	[Fact]
	public void NoAdsKeepsThePauseAdAndItsFlag() {
		// With NoAds bought, Start should show no Chartboost ad and leave the pause flag set.
		PlayerPrefs.SetInt("NoAds", 1);
		LevelManager.isPauseBacktoHome = true;
		Open();
		Assert.Equal(0, Chartboost.shownCount);
		Assert.True(LevelManager.isPauseBacktoHome);
	}

	[Fact]
	public void BackKeyClosesTheStoreOverCarSelectionFirst() {
		Open();
		// With the store open over car selection, Escape should close only the store.
		Run("HometoSelMenu", "CashStoreShow", "Escape");
		Assert.True(g.SelectionMenuObj.activeSelf && !g.cashStoreObj.activeSelf);
	}

	[Fact]
	public void CashStoreOpensNothingInLevelSelectionButClicks() {
		Open();
		// On the level page CashStoreShow opens nothing but still plays the click.
		Run("HometoSelMenu", "SeltoLevelMenu", "CashStoreShow");
		Assert.True(g.LevelPageObj.activeSelf && !g.cashStoreObj.activeSelf);
		Assert.Equal("Sound ButtonClick", LastSaid());
	}

	[Fact]
	public void EmptyPromoLinkOpensTheFixedPageUncounted() {
		Open();
		// With no promo link, GameAds1 opens a fixed https page and counts no click.
		scene.promo.s1Link = string.Empty;
		Run("GameAds1");
		Assert.StartsWith("OpenURL https://", LastSaid());
		Assert.Equal(0, PlayerPrefs.GetInt("ClickCount"));
	}

	[Fact]
	public void ChartboostOnlyCachesWhenNothingIsCachedButShowAgainShows() {
		Open();
		Run("showAdsAgain", "showAdsAgain");
		Assert.Equal(2, Chartboost.shownCount);
		Run("showAds");
		Assert.Equal(2, Chartboost.shownCount);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
	}

	[Fact]
	public void NextLevelUnlocksOnlyFromTheHighestLevel() {
		Open();
		// Level 1 is played (LevelID 0) with LevelNum at 3, so LevelID moves on to 1 but LevelNum
		// stays 3.
		PlayerPrefs.SetInt("LevelNum", 3);
		Run("buttonIndexShow 2", "ShowRewardedAd");
		Assert.Equal(new[] { 3, 1 }, new[] { "LevelNum", "LevelID" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void RewardedVideoGrantsNothingUnlessItFinishes() {
		Open();
		// Skipped and Failed videos still play, giving two Unity Ads lines, while an ad that is
		// not ready plays none; coins stay at the seeded 200.
		Advertisement.answer = ShowResult.Skipped;
		Run("ShowRewardedAd");
		Advertisement.answer = ShowResult.Failed;
		Run("ShowRewardedAd");
		Advertisement.ready = false;
		Run("ShowRewardedAd");
		Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(2, StandIn.Said.Count(l => l.StartsWith("Unity Ads")));
	}

	[Fact]
	public void FreeCashShowsNoVideoOnceNoAdsIsBought() {
		Open();
		PlayerPrefs.SetInt("NoAds", 1);
		// The empty line lets one Update frame pass with NoAds set before FreeCashMenu is pressed.
		Run("", "FreeCashMenu");
		Assert.DoesNotContain(StandIn.Said, l => l.StartsWith("Unity Ads"));
	}
}
