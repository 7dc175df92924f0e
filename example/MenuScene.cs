// The menu scene as Unity would load it, built in code: one GameObject for each object the scripts reference,
// wired to their fields, with the level objects that UnityAdsExample acts on in the same scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene {
	readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	// The objects that the status line reports when shown.
	readonly List<GameObject> shown = new List<GameObject>();
	public readonly GameManager game;
	public readonly UnityAdsExample rewardedAds;
	public readonly LevelManager level;
	public readonly Sprite_Saver promo;

	public MenuScene() {
		// The ad managers come first, so that their Start has an ad ready before GameManager.Start shows one.
		Script<ChatboostAds>("ChatboostAds");
		Script<AdmobManagerAds>("AdmobManagerAds");
		game = Script<GameManager>("GameManager");
		game.MainMenuObj = Shown("MainMenu", true);
		game.homeAnim = new[] { Anim(game.MainMenuObj), Anim(game.MainMenuObj), Anim(game.MainMenuObj) };
		game.SelectionMenuObj = Shown("CarSelection", false);
		game.carSelAnim = new[] { Anim(game.SelectionMenuObj) };
		game.LevelPageObj = Shown("LevelPage", false);
		game.levelAnim = new[] { Anim(game.LevelPageObj) };
		game.powerAnim = new[] { Anim(Shown("PowerPanel1", false)), Anim(Shown("PowerPanel2", false)) };
		game.exitMenuObj = Shown("ExitMenu", false);
		game.exitAnim = Anim(game.exitMenuObj);
		game.cashStoreObj = Shown("CashStore", false);
		game.cashStoreAnim = Anim(game.cashStoreObj);
		game.soundMenuObj = Shown("OptionMenu", false);
		game.soundAnim = Anim(game.soundMenuObj);
		game.colorMenuObj = Shown("ColorMenu", false);
		game.removeadsbtn = Shown("RemoveAdsButton", true);
		game.restorebtn = Shown("RestoreButton", true);
		game.spacialofferBtn = Shown("SpecialOfferButton", true);
		game.spacialofferMenu = Shown("SpecialOfferMenu", false);
		game.spacialofferSuccess = Shown("SpecialOfferSuccess", false);
		game.UnlockAll = Shown("UnlockAllCarsButton", true);
		game.UnlockAllLevels = Shown("UnlockAllLevelsButton", true);
		game.FullUnlockBtn = Shown("FullUnlockButton", true);
		game.successPromptUnlockObj = Shown("UnlockSuccess", false);
		game.BgImg1 = Shown("ExitBg1", false);
		game.BgImg2 = Shown("ExitBg2", false);
		game.BgImg3 = Shown("ExitBg3", false);
		game.BgImg4 = Shown("ExitBg4", false);
		game.BgImg5 = Shown("ExitBg5", false);
		game.homeCarAnim = new GameObject("HomeCar").AddComponent<Animator>();
		game.infoVersnTxt = new GameObject("VersionText").AddComponent<Text>();
		game.cameraObj = Script<GarageCamera>("GarageCamera");
		game.cameraObj.targetPoints = new[] { new GameObject("HomeView"), new GameObject("CarSelectionView") };
		game.carpowerObj = Script<CarSelect>("CarSelect");
		game.carpowerObj.powerAnim = game.powerAnim;
		game.carpowerObj.carModels = new[] { Shown("Car0", false), Shown("Car1", false) };
		game.carpowerObj.lockObj = Shown("CarLock", false);
		game.levelselObj = Script<LevelSelect>("LevelSelect");
		// As a fresh install's level page is drawn: level 1 open, levels 2 and 3 locked.
		game.levelselObj.levelLocks = new[] { new GameObject("LevelLock1"), new GameObject("LevelLock2"), new GameObject("LevelLock3") };
		game.levelselObj.levelLocks[0].SetActive(false);
		Script<Exit_Ads>("ExitAds");
		promo = Script<Sprite_Saver>("SpriteSaver");
		promo.s1Link = "https://play.google.com/store/apps/details?id=com.example.promo";
		SoundController sound = Script<SoundController>("SoundController");
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.buttonClickSound = new AudioClip { name = "ButtonClick" };
		sound.backSound = new AudioClip { name = "Back" };
		level = Script<LevelManager>("LevelManager");
		level.PlayerSrObj = Script<PlayerSR>("Player");
		level.levelReward = 100;
		rewardedAds = Script<UnityAdsExample>("UnityAds");
		rewardedAds.levelFailedObj = Shown("LevelFailed", false);
		rewardedAds.controllObj = Shown("Controls", false);
	}

	T Script<T>(string name) where T : MonoBehaviour, new() {
		T script = new GameObject(name).AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	GameObject Shown(string name, bool active) {
		GameObject o = new GameObject(name);
		o.SetActive(active);
		shown.Add(o);
		return o;
	}

	static DOTweenAnimation Anim(GameObject o) { return o.AddComponent<DOTweenAnimation>(); }

	// Sends one of Unity's messages (Awake, Start, Update) to every object.
	public void SendAll(string message) {
		foreach (MonoBehaviour script in scripts) script.gameObject.SendMessage(message);
	}

	// One typed line: "Escape" releases that key, else a button's method name and an optional int or bool.
	// Then one Update frame runs, and the status line is returned.
	public string Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length > 0 && words[0] == "Escape") {
			Input.ReleaseKey(KeyCode.Escape);
		} else if (words.Length > 0) {
			MonoBehaviour target = scripts.FirstOrDefault(s => s.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
			object arg = null;
			if (words.Length > 1) arg = int.TryParse(words[1], out int i) ? i : bool.Parse(words[1]);
			if (target == null) Console.WriteLine("No script has " + words[0]);
			else target.gameObject.SendMessage(words[0], arg);
		}
		SendAll("Update");
		Input.EndFrame();
		return Status();
	}

	public string Status() {
		return "Shown: " + string.Join(" ", shown.Where(o => o.activeSelf).Select(o => o.name))
			+ " | Coins " + PlayerPrefs.GetInt("Coins") + " LevelNum " + PlayerPrefs.GetInt("LevelNum") + " LevelID " + PlayerPrefs.GetInt("LevelID");
	}
}
