/*
 * Shows or hides each level's lock from the saved level progress and the bought level unlock.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {
	// levelLocks[i] covers the button of level i + 1.
	public GameObject[] levelLocks;

	public void SetLevelPage () {
		bool allBought = PlayerPrefs.GetInt ("UnlockAllLevels") == 1 || PlayerPrefs.GetInt ("UnlockAllLevels") == 2;
		for (int i = 0; i < levelLocks.Length; i++) {
			// At LevelNum 1, lock 0 hides and locks 1 and 2 show; at LevelNum 0 every lock shows.
			levelLocks [i].SetActive (!allBought && i + 1 > PlayerPrefs.GetInt ("LevelNum"));
		}
	}
}
