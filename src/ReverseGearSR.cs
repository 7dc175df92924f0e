/*
 * Holds a single static reverse gear flag, shared by all scripts.
 */
using UnityEngine;

public class ReverseGearSR : MonoBehaviour {
	public static bool isReverseGear;
}
