/*
 * Handles presses on a tip panel: depending on style it calls show_apple or show_relife on the
 * Android Java side, then closes its panel after 0.1 seconds.
 */
using UnityEngine;

public class tip_obj : MonoBehaviour {

	bool is_set;

	public int style;
	public const int style_apple = 0; 
	public const int style_relife = 1; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Done once, on the first Update, so this object's button sends its messages to pressed
	    // here.
	    if (!is_set) {
			is_set = true;
			GetComponent<UIButtonMessage>().target = gameObject;
		}
	}

	public void pressed(GameObject obj)
	{
		if (style == style_apple) {
			Invoke ("hide", 0.1f);
			AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
			jo.CallStatic("show_apple");

		}
		if (style == style_relife) {
			Invoke ("hide", 0.1f);
			AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
			jo.CallStatic("show_relife");
		}
	}

	void hide()
	{
		// The panel to close depends on this object's name: tips closes its parent and tipok its
		// grandparent, and when a relife component sits one level above that, its hide_tip is
		// called too.
		if (gameObject.name.Equals ("tips")) {
			if (gameObject.transform.parent.gameObject.transform.parent.name.Contains ("relife")) {
				gameObject.transform.parent.gameObject.transform.parent.GetComponent<relife> ().hide_tip ();
			}
			gameObject.transform.parent.gameObject.SetActive (false);
		}
		if (gameObject.name.Equals ("tipok")) {
			gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive (false);
			if (gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.name.Equals ("relife")) {
				gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.GetComponent<relife> ().hide_tip ();
			}
		}
	}
}
