/*
 * Shows a Unity rewarded video ad and, when it finishes, grants a reward picked by the index saved
 * in PlayerPrefs under "btnindex". Callers set that index with buttonIndexShow before calling
 * ShowRewardedAd or FreeCashMenu, because HandleShowResult reads the saved value back rather than
 * the field.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsExample : MonoBehaviour {
	int totalCash;
	public static bool iscontinueads;
	public int buttonIndex;

	public GameObject levelFailedObj;
	public GameObject controllObj;

    void Start ()
    {
	}


    /************************AD LOADING AND SHOWING FUNCTIONS START HERE**********************/







    public void ShowRewardedAd()
    {
        // If the placement is not ready, no ad is shown and no callback runs, so no reward is
        // given.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Advertisement.Show("rewardedVideo", options);
        }
    }
	public void buttonIndexShow(int index)
	{
		buttonIndex = index;
		PlayerPrefs.SetInt ("btnindex", index);
	}
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
		case ShowResult.Finished:
			// Index 0 adds 200 coins, 1 revives the failed level, 2 moves to the next level and 3
			// doubles the reward; any other index grants nothing.
			if (PlayerPrefs.GetInt ("btnindex") == 0) {
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 200);
			} else if (PlayerPrefs.GetInt ("btnindex") == 1) {
				levelFailedObj.SetActive (false);
				AudioListener.pause = false;
				Time.timeScale = 1;
				controllObj.SetActive(true);
				ReverseGearSR.isReverseGear = false;
				LevelManager.StaticInstance.isLevelComplete = false;
				LevelManager.StaticInstance.isLevelFailed = false;
				LevelManager.StaticInstance.isPauseMenu = false;
				// A "controll" value of 1 turns the steering wheel on and 2 turns it off; any
				// other value leaves it as it was.
				if (PlayerPrefs.GetInt ("controll") == 1) {
					LevelManager.StaticInstance.PlayerSrObj.steeringWheelControl = true;
				} else if (PlayerPrefs.GetInt ("controll") == 2) {
					LevelManager.StaticInstance.PlayerSrObj.steeringWheelControl = false;
				}
			}else if (PlayerPrefs.GetInt ("btnindex") == 2) {
				// Unlocks a level only when the current one is the highest unlocked, e.g. LevelID
				// 4 with LevelNum 5 raises LevelNum to 6.
				if (PlayerPrefs.GetInt ("LevelID") + 1 == PlayerPrefs.GetInt ("LevelNum")) {
					PlayerPrefs.SetInt ("LevelNum", PlayerPrefs.GetInt ("LevelNum") + 1);
				}
				LevelManager.StaticInstance.NextLev ();
			}else if (PlayerPrefs.GetInt ("btnindex") == 3) {
				LevelManager.StaticInstance.DoubleReward ();
			}
			break;
		// Skipped or failed views grant no reward.
		case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
        }
    }
	public void ContinueLevel(bool isContinueBtn)
	{
		
		iscontinueads = isContinueBtn;
	}
	public void FreeCashMenu ()
	{
		// A "NoAds" value of 1 or more shows no ad at all.
		if (PlayerPrefs.GetInt ("NoAds") >= 1) 
		{
		} else 
		{
			ShowRewardedAd ();
		}
	}
}
