using UnityEngine;
using UnityEngine.SceneManagement;

// The level scene's controller, with the members the menu and the rewarded video use.
public class LevelManager : MonoBehaviour {
	public static bool isRetryLevFailed;
	public static bool isLevComptNext;
	public static bool isPauseBacktoHome;
	public static bool isLevCompttoHome;
	public static LevelManager StaticInstance;

	public bool isLevelComplete;
	public bool isLevelFailed;
	public bool isPauseMenu;
	public PlayerSR PlayerSrObj;
	// The coins this level pays on completion.
	public int levelReward;

	void Awake () {
		StaticInstance = this;
	}

	public void NextLev () {
		PlayerPrefs.SetInt ("LevelID", PlayerPrefs.GetInt ("LevelID") + 1);
		isLevComptNext = true;
		// Scene indices follow the build settings order; 1 is the level scene.
		SceneManager.LoadScene (1);
	}

	public void DoubleReward () {
		PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + levelReward);
	}
}
