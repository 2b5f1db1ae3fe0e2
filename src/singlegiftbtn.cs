/*
 * Switches a gift button between its gift_active and gift_hide children once a second, following
 * the show_gift result of the admgr component on the ADMGR object; hide forces the hidden look
 * until the next check.
 */
using UnityEngine;

public class singlegiftbtn : MonoBehaviour {

	GameObject obj_act;
	GameObject obj_hide;
	bool is_active;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("check_ad", 0, 1.0f);
		// Each pass reassigns the same two references from the direct children.
		for (int i = 0; i < 5; i++) {
			find_child ();
		}
	}

	void find_child()
	{
		foreach (Transform child in transform) {
			if (child.name.Equals ("gift_hide")) {
				obj_hide = child.gameObject;
			}

			if (child.name.Equals ("gift_active")) {
				obj_act = child.gameObject;
			}
		}
	}

	void check_ad()
	{
		GameObject adobj = GameObject.Find ("ADMGR").gameObject;
		is_active = adobj.GetComponent<admgr> ().show_gift ();
		if (is_active) {
			obj_act.SetActive (true);
			obj_hide.SetActive (false);
		} else {
			obj_hide.SetActive (true);
			obj_act.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
	}

	public void hide()
	{
		obj_hide.SetActive (true);
		obj_act.SetActive (false);
	}
}
