using UnityEngine;

public class Exit_Ads : MonoBehaviour {
	// Counts a click on the exit screen's promo.
	public void GetClickCount () {
		PlayerPrefs.SetInt ("ClickCount", PlayerPrefs.GetInt ("ClickCount") + 1);
	}
}
