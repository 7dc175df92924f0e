using UnityEngine;

public class Sprite_Saver : MonoBehaviour {
	public static Sprite_Saver _Instance;
	// The exit screen promo's link; empty means none is set.
	public string s1Link = string.Empty;

	void Awake () {
		_Instance = this;
	}
}
