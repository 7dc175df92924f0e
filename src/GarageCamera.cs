using UnityEngine;

public class GarageCamera : MonoBehaviour {
	// The camera's views in turn: the home view, then the car selection view.
	public GameObject[] targetPoints;
	public int currentTarget;

	public void NextTarget () {
		currentTarget = (currentTarget + 1) % targetPoints.Length;
		print ("Camera moves to " + targetPoints [currentTarget].name);
	}
}
