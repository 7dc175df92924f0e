/*
 * Runs the garage and main-menu scene of a car game. It moves between the home, car-selection and
 * level-selection panels, plays their DOTween intro and outro animations, and routes the Escape
 * key to whichever overlay is open. It also seeds first-run PlayerPrefs defaults, shows
 * interstitials when NoAds is below 1, and reflects purchase flags in the UI. Each purchase flag
 * uses 0 for not bought, 1 for just bought and 2 for handled. Update polls these flags every
 * frame, so purchase code elsewhere only needs to write 1. HomeMode is the shared state that tells
 * the cash store which panel to hide and restore.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Not read or written by any code in this class.
	/// </summary>
	[HideInInspector]
	public bool isLevelCompleted;
	public int startingScore = 200;
	/// <summary>
	/// Values for HomeMode, which records the panel the player is on.
	/// </summary>
	public enum MenuMode{MainMenu,CarSelection,LevelSelection}; 
	public GameObject exitMenuObj;
	public GameObject cashStoreObj;
	public GameObject soundMenuObj;
	public GameObject colorMenuObj;
	public GameObject MainMenuObj;
	public GameObject SelectionMenuObj;
	public GameObject LevelPageObj;
	
	public DOTweenAnimation [] homeAnim;
	public DOTweenAnimation [] carSelAnim;
	public DOTweenAnimation [] levelAnim;
	public DOTweenAnimation[] powerAnim;
	public DOTweenAnimation exitAnim;
	public DOTweenAnimation soundAnim;
	public DOTweenAnimation cashStoreAnim;
	public int xx=1280;
	public int yy=720;
	public GarageCamera cameraObj;
	public CarSelect carpowerObj;

	public GameObject removeadsbtn;
	public GameObject restorebtn;
	public GameObject  spacialofferBtn;
	public GameObject  spacialofferMenu;
	public GameObject spacialofferSuccess;
	public GameObject UnlockAll;
	public GameObject UnlockAllLevels;
	public GameObject successPromptUnlockObj;
	public Image exitBg;
	public Sprite[] exitSp;
	public GameObject logo1;
	public GameObject logo2;
	public Animator homeCarAnim;
	public GameObject FullUnlockBtn;
	public LevelSelect levelselObj;
	public GameObject BgImg1;
	public GameObject BgImg2;
	public GameObject BgImg3;
	public GameObject BgImg4;
	public GameObject BgImg5;
	public Exit_Ads exitAdsObj;
	public Text infoVersnTxt;
	/// <summary>
	/// Set by the panel transitions. CashStoreShow and CashStoreHide only act in MainMenu or
	/// CarSelection mode, so in LevelSelection they just play a sound.
	/// </summary>
	public MenuMode HomeMode;
	/// <summary>
	/// Holds the last roll from SetExitAds, from 1 to 5.
	/// </summary>
	public int rang;



	/// <summary>
	/// Resets the level-return flags and seeds PlayerPrefs before any Start runs.
	/// </summary>
	void Awake () {
		LevelManager.isRetryLevFailed = false;
		LevelManager.isLevComptNext = false;

		if (!PlayerPrefs.HasKey("controll")) {
			PlayerPrefs.SetInt ("controll",1);
		}
		// Owning no-ads in either state 1 or 2 hides both the remove-ads and restore buttons.
		if (PlayerPrefs.GetInt ("NoAds") >=1) {
			if (removeadsbtn != null) {
				removeadsbtn.SetActive (false);
			}
			if (restorebtn != null) {
				restorebtn.SetActive (false);
			}

		}
		PlayerPrefs.SetInt ("firsttm", 0);

		// FirstRun is set to 3 on the first launch, so this block runs once per install. It gives
		// level 1, marks Car0 with 3, and grants startingScore coins (200 by default).
		if ( PlayerPrefs.GetInt("FirstRun") != 3) {
			PlayerPrefs.SetInt("FirstRun", 3);
			PlayerPrefs.SetInt("LevelNum",1);
			PlayerPrefs.SetInt ("controll",1);
			PlayerPrefs.SetInt("Car0",3);
			PlayerPrefs.SetInt("Coins",startingScore);
		}

	}
	/// <summary>
	/// Shows an interstitial on return from pause or a completed level. It then hides purchase
	/// buttons whose flag is already 1 or 2.
	/// </summary>
	void Start () {

		infoVersnTxt.text = Application.version + " Version";
		// Replaces any Exit_Ads reference assigned in the inspector. GameAds1 relies on this.
		exitAdsObj = FindObjectOfType<Exit_Ads> ();
	
		
		// The flag is cleared only inside the ad branch. A no-ads player leaves it as it was.
		if (LevelManager.isPauseBacktoHome)
		{
			if (PlayerPrefs.GetInt("NoAds") < 1)
			{				
				ChatboostAds.chart_AdsInstance.showAds();
				LevelManager.isPauseBacktoHome = false;
			}
		}
		if (LevelManager.isLevCompttoHome)
		{
			if (PlayerPrefs.GetInt("NoAds") < 1)
			{				
				AdmobManagerAds.Admob_AdsInstance.showAds();
				LevelManager.isLevCompttoHome = false;
			}
		}
		if(PlayerPrefs.GetInt("Spacial")==1 || PlayerPrefs.GetInt("Spacial")==2)
		{
			spacialofferBtn.SetActive(false);
			spacialofferMenu.SetActive(false);
		}
		if(PlayerPrefs.GetInt("UnlockAll")==1 || PlayerPrefs.GetInt("UnlockAll")==2)
		{
			UnlockAll.SetActive(false);
		}
		if(PlayerPrefs.GetInt("FullUnlock")==1 || PlayerPrefs.GetInt("FullUnlock")==2)
		{
			FullUnlockBtn.SetActive(false);
		}
		if(PlayerPrefs.GetInt("NoAds")==1 || PlayerPrefs.GetInt("NoAds")==2)
		{
			removeadsbtn.SetActive(false);
		}
		// Owning all levels makes the level page rebuild its unlock state before the player opens
		// it.
		if (PlayerPrefs.GetInt ("UnlockAllLevels") == 1 || PlayerPrefs.GetInt ("UnlockAllLevels") == 2) {
			UnlockAllLevels.SetActive (false);
			levelselObj.SetLevelPage ();
		}




		// The door bools are always set as an opposite pair: open on the home screen, closed in
		// car selection.
		if (homeCarAnim != null) {
			homeCarAnim.SetBool ("opendoor",true);
			homeCarAnim.SetBool ("closedoor",false);
		}
	
	}
	/// <summary>
	/// Handles Escape and finishes pending purchases each frame.
	/// </summary>
	void Update () {

		// Escape closes the topmost overlay first: cash store, then sound menu, then exit menu,
		// then the selection pages. With nothing open it shows the exit menu, but unlike ExitMenu
		// it picks no exit background and shows no ad.
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if(cashStoreObj.activeSelf) {
				CashStoreHide();
			}
			else if(soundMenuObj.activeSelf) {
				OptionMenu();
			}
			else if(exitMenuObj.activeSelf) {
				cancelMenu();
			}
			 else if(SelectionMenuObj.activeSelf) {
				SeltoHomeMenu();
			}
			 else if(LevelPageObj.activeSelf) {
				LeveltoSelMenu();
			}
			else {
				exitMenuObj.SetActive(true);
				exitAnim.DORestart(false);
				MainMenuObj.SetActive(false);
			}
		}
		// Spacial and UnlockAll are not moved to 2 here. Their success prompts are re-shown every
		// frame until OkPromptOffer or OkPromptUnlock writes 2.
		if(PlayerPrefs.GetInt("Spacial")==1)
		{
			spacialofferBtn.SetActive(false);
			spacialofferMenu.SetActive(false);
			spacialofferSuccess.SetActive(true);
		}
		if(PlayerPrefs.GetInt("UnlockAll")==1)
		{
			UnlockAll.SetActive(false);
			successPromptUnlockObj.SetActive(true);
		}
		// The other three flags go straight from 1 to 2, so their UI update runs for one frame
		// only.
		if(PlayerPrefs.GetInt("UnlockAllLevels")==1)
		{
			UnlockAllLevels.SetActive(false);
			levelselObj.SetLevelPage();
			PlayerPrefs.SetInt("UnlockAllLevels",2);
		}
		if(PlayerPrefs.GetInt("FullUnlock")==1)
		{
			FullUnlockBtn.SetActive(false);
			PlayerPrefs.SetInt("FullUnlock",2);
		}
		if(PlayerPrefs.GetInt("NoAds")==1)
		{
			removeadsbtn.SetActive(false);
			PlayerPrefs.SetInt("NoAds",2);
		}


	}

	/// <summary>
	/// Acknowledges the special-offer prompt. Setting 2 stops Update from showing it again.
	/// </summary>
	public void OkPromptOffer()
	{
		PlayerPrefs.SetInt("Spacial",2);
		spacialofferSuccess.SetActive(false);
	}
	/// <summary>
	/// Acknowledges the unlock-all prompt, then refreshes the selected car so the unlocked cars
	/// apply.
	/// </summary>
	public void OkPromptUnlock()
	{
		PlayerPrefs.SetInt("UnlockAll",2);
		successPromptUnlockObj.SetActive(false);
		carpowerObj.SetSelectedCar();
	
	}


	public void LoadLevel(int index) {
		
		SceneManager.LoadScene(index);
	}
	
	/// <summary>
	/// Shows the interstitial before opening the exit panel, and rolls a new exit background each
	/// time.
	/// </summary>
	public void ExitMenu() {	
		if(exitMenuObj != null) {
			if (PlayerPrefs.GetInt("NoAds") < 1) {				
				AdmobManagerAds.Admob_AdsInstance.showAds ();
			}
			SetExitAds ();
			exitMenuObj.SetActive(true);
			exitAnim.DORestart(false);
			MainMenuObj.SetActive(false);
		}
		SoundController.Static.PlayButtonClickSound();
		
} 
	public void SetExitAds()
	{
		// The integer overload of Random.Range excludes its upper bound, so the roll is 1 to 5.
		// Each case turns on exactly one of the five backgrounds, for example 3 shows only BgImg3.
		rang = UnityEngine.Random.Range(1, 6);
		print("rang"+rang);
		if (rang == 1)
		{

			BgImg1.SetActive(true);
			BgImg2.SetActive(false);
			BgImg3.SetActive(false);
			BgImg4.SetActive(false);
			BgImg5.SetActive(false);
		}
		if (rang == 2)
		{

			BgImg2.SetActive(true);
			BgImg1.SetActive(false);
			BgImg3.SetActive(false);
			BgImg4.SetActive(false);
			BgImg5.SetActive(false);
		}
		if (rang == 3)
		{

			BgImg3.SetActive(true);
			BgImg1.SetActive(false);
			BgImg2.SetActive(false);
			BgImg4.SetActive(false);
			BgImg5.SetActive(false);
		}
		if (rang == 4)
		{

			BgImg4.SetActive(true);
			BgImg3.SetActive(false);
			BgImg2.SetActive(false);
			BgImg1.SetActive(false);
			BgImg5.SetActive(false);
		}
		if (rang == 5)
		{
			BgImg5.SetActive(true);
			BgImg3.SetActive(false);
			BgImg1.SetActive(false);
			BgImg2.SetActive(false);
			BgImg4.SetActive(false);

		}
	}
   
	/// <summary>
	/// Toggles the colour panel. The panel transitions close it when leaving car selection.
	/// </summary>
	public  void showCustomization() {
		
		if(colorMenuObj.activeSelf)
			colorMenuObj.SetActive(false);
		else
			colorMenuObj.SetActive(true);
		
		SoundController.Static.PlayButtonClickSound();
	}
	
	/// <summary>
	/// The panel hidden here comes from HomeMode. CashStoreHide must read the same mode to restore
	/// it.
	/// </summary>
	public void CashStoreShow() {
		if(cashStoreObj != null) {
			if(HomeMode == MenuMode.MainMenu) {
				cashStoreObj.SetActive(true);
				cashStoreAnim.DORestart(false);
				MainMenuObj.SetActive(false);
			}
			else if(HomeMode == MenuMode.CarSelection) {
				cashStoreObj.SetActive(true);
				cashStoreAnim.DORestart(false);
				SelectionMenuObj.SetActive(false);
		
			}
			
		}
		SoundController.Static.PlayButtonClickSound();
		
}
	/// <summary>
	/// Reverses the store animation and turns the panel that CashStoreShow hid back on.
	/// </summary>
	public void CashStoreHide() {
		if(cashStoreObj != null) {
			if(HomeMode == MenuMode.MainMenu) {
				cashStoreObj.SetActive(false);
				cashStoreAnim.DOPlayBackwards();
				MainMenuObj.SetActive(true);
			}
			else if(HomeMode == MenuMode.CarSelection) {
				cashStoreObj.SetActive(false);
				cashStoreAnim.DOPlayBackwards();
				SelectionMenuObj.SetActive(true);
			
			}
		}
		SoundController.Static.playBackSound();
		
}
	public void cancelMenu() {
		if(exitMenuObj != null) {
			exitMenuObj.SetActive(false);
			exitAnim.DOPlayBackwards();
			MainMenuObj.SetActive(true);
		}
		SoundController.Static.playBackSound();
		
}

	/// <summary>
	/// Toggles the sound menu and hides the main menu while it is open.
	/// </summary>
	public void OptionMenu() {
		if(soundMenuObj != null) {
			if(soundMenuObj.activeSelf) {
				soundMenuObj.SetActive(false);
				soundAnim.DOPlayBackwards();
				MainMenuObj.SetActive(true);
				
			}
			else {
				soundMenuObj.SetActive(true);
				soundAnim.DORestart(false);
				MainMenuObj.SetActive(false);
			}
		}
		SoundController.Static.PlayButtonClickSound();
		
}
	/// <summary>
	/// Plays home animations backwards and car-selection ones forwards, then sets HomeMode to
	/// CarSelection.
	/// </summary>
	public void HometoSelMenu() {
		
		for (int i = 0; i < homeAnim.Length; i++)
		{
			homeAnim[i].DOPlayBackwards();
		}
		MainMenuObj.SetActive(false);
		SelectionMenuObj.SetActive(true);
		for (int i = 0; i < carSelAnim.Length; i++) 
		{
			carSelAnim[i].DORestart(false);
		}
		// SeltoHomeMenu also calls NextTarget, so both directions of this transition move the
		// garage camera.
		cameraObj.NextTarget();
		HomeMode = MenuMode.CarSelection;
		carpowerObj.showPowerOnStart();
		carpowerObj.setCarVisibON();
		if (homeCarAnim != null) {
			homeCarAnim.SetBool ("opendoor",false);
			homeCarAnim.SetBool ("closedoor",true);
		}
		if (PlayerPrefs.GetInt("NoAds") < 1) {
			AdmobManagerAds.Admob_AdsInstance.showAds ();
		}
		
		SoundController.Static.PlayButtonClickSound();
		
	}
	/// <summary>
	/// Returns from car selection to home. It hides the colour panel and the power bars, and opens
	/// the car door again.
	/// </summary>
	public void SeltoHomeMenu() {
		if(colorMenuObj != null) {
			
			colorMenuObj.SetActive(false);
		}
		
		for (int i = 0; i < carSelAnim.Length; i++) 
		{
			carSelAnim [i].DOPlayBackwards ();
		}
		SelectionMenuObj.SetActive(false);
		
		MainMenuObj.SetActive(true);
		// Indexes the first three entries directly, so homeAnim must hold at least three.
		homeAnim[0].DORestart(false);
		homeAnim[1].DORestart(false);
		homeAnim[2].DORestart(false);
	
		cameraObj.NextTarget();
		HomeMode = MenuMode.MainMenu;
		// The power-bar animations are reversed and their objects disabled. showPowerOnStart shows
		// them again on re-entry.
		for (int i = 0; i < powerAnim.Length; i++)
		{
			powerAnim[i].DOPlayBackwards();
			powerAnim[i].gameObject.SetActive(false);
		}
		if (homeCarAnim != null) {
			homeCarAnim.SetBool ("opendoor",true);
			homeCarAnim.SetBool ("closedoor",false);
		}
		SoundController.Static.playBackSound();
		
	}
	/// <summary>
	/// Moves from car selection to level selection without touching the camera, so the garage
	/// camera stays on the car view.
	/// </summary>
	public void SeltoLevelMenu(){
		
		if(colorMenuObj != null) {
		
			
			colorMenuObj.SetActive(false);
		}
		
		for (int i = 0; i < carSelAnim.Length; i++) 
		{
			carSelAnim [i].DOPlayBackwards ();
		}
		SelectionMenuObj.SetActive(false);
	
		LevelPageObj.SetActive(true);
		for (int i = 0; i < levelAnim.Length; i++) 
		{
			levelAnim [i].DORestart (false);
		}
		HomeMode = MenuMode.LevelSelection;

		for (int i = 0; i < powerAnim.Length; i++)
		{
			powerAnim[i].DOPlayBackwards();
			powerAnim[i].gameObject.SetActive(false);
		}
		
		
		SoundController.Static.PlayButtonClickSound();
		
	}
	/// <summary>
	/// Going back from levels shows an interstitial from ChatboostAds and restores car selection,
	/// including its power bars.
	/// </summary>
	public void LeveltoSelMenu() {
		if (PlayerPrefs.GetInt("NoAds") < 1) {
			ChatboostAds.chart_AdsInstance.showAds();
		}
		if(colorMenuObj != null) {
		
			colorMenuObj.SetActive(false);
		}
		for (int i = 0; i < levelAnim.Length; i++) 
		{
			levelAnim [i].DOPlayBackwards ();
		}
		LevelPageObj.SetActive(false);
		SelectionMenuObj.SetActive(true);
		for (int i = 0; i < carSelAnim.Length; i++) 
		{
			carSelAnim [i].DORestart (false);
		}
		SoundController.Static.playBackSound();
		HomeMode = MenuMode.CarSelection;
		carpowerObj.showPowerOnStart();
	}
	/// <summary>
	/// Resets firsttm, the same value Awake writes, then quits.
	/// </summary>
	public void  quietgame() {
		PlayerPrefs.SetInt("firsttm",0);
		
		Application.Quit();
	}
	
	public void showPrivacyMenu() {
		Application.OpenURL("http://studio.example/privacy-policy.html");
	}
	
	public void  ShareGame() {
		
		SoundController.Static.PlayButtonClickSound();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carparking");
	}
	
	public void  MoreApp() {
		
		if(colorMenuObj != null) {
			
			colorMenuObj.SetActive(false);
		}
		
		
		SoundController.Static.PlayButtonClickSound();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	/// <summary>
	/// When Sprite_Saver gives a non-empty link, records a click through exitAdsObj and opens it.
	/// Otherwise opens a fixed store page.
	/// </summary>
	public void GameAds1() {

		SoundController.Static.playBackSound();
		if (Sprite_Saver._Instance.s1Link != string.Empty)
		{
			exitAdsObj.GetClickCount();
			Application.OpenURL(Sprite_Saver._Instance.s1Link);
		}
		else
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunts");
		}
	}

	public void GameAds2() {

		SoundController.Static.PlayButtonClickSound();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busdriver");
	}


}
