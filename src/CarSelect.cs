using UnityEngine;
using DG.Tweening;

public class CarSelect : MonoBehaviour {
	public DOTweenAnimation[] powerAnim;
	public GameObject[] carModels;
	public GameObject lockObj;
	public int currentCar;

	public void showPowerOnStart () {
		for (int i = 0; i < powerAnim.Length; i++) {
			powerAnim [i].gameObject.SetActive (true);
			powerAnim [i].DORestart (false);
		}
	}

	public void setCarVisibON () {
		for (int i = 0; i < carModels.Length; i++) {
			carModels [i].SetActive (i == currentCar);
		}
	}

	// Car0 is 3 from the first run; a car is bought when its key is 3, or all are with UnlockAll at 1 or 2.
	public void SetSelectedCar () {
		bool unlocked = PlayerPrefs.GetInt ("Car" + currentCar) == 3 || PlayerPrefs.GetInt ("UnlockAll") == 1 || PlayerPrefs.GetInt ("UnlockAll") == 2;
		lockObj.SetActive (!unlocked);
	}
}
