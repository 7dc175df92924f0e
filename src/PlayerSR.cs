/*
 * Holds one public flag that other scripts set; nothing here reads it.
 */
using UnityEngine;

public class PlayerSR : MonoBehaviour {
	public bool steeringWheelControl;
}
