/*
 * Drives the main menu. Start loads the saved best score and rate flag, then calls the Android
 * Java side, while a delayed check spawns the seven-day popup and keeps it only if it has a gift
 * to give. Button presses arrive through pressed, which dispatches on the pressed object's name to
 * start the game, open the shop, exit, show a tip, reopen the seven-day popup or grant an apple
 * bonus. Starting the game stores the target scene in globe and then loads the loading screen.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class menu : MonoBehaviour {

	public GameObject obj_label;

	public GameObject obj_tip;

	GameObject sevenday;

	private SMSceneManager sceneManager;

	int max_score;

	int knife_index;

	bool is_start;

	int is_show_rate;

	GameObject ob_shop;

	public GameObject rate_word;
	// Use this for initialization
	void Start () {
		globe.init ();
		max_score = PlayerPrefs.GetInt ("high_level", 0);
		is_show_rate = PlayerPrefs.GetInt ("is_show_rate", 1);
		sceneManager = SMGameEnvironment.Instance.SceneManager;
		Invoke ("check_seven", 0.2f);

		AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");

		jo.CallStatic("init_pay");

		AndroidJavaObject jo2 = new AndroidJavaObject("com.unity3d.player.z");

		jo2.CallStatic("show_start");
	}

	void check_seven()
	{
		if (sevenday == null) {
			sevenday = SmartPool.Spawn ("seven_day");
			if (sevenday != null) {
				sevenday.transform.localScale = Vector3.zero;
				// The second delay gives the spawned popup time to run its Start, which decides
				// whether a gift is available, before check_s reads it.
				Invoke ("check_s", 0.2f);
			}
		}
	}

	void check_s()
	{
		if (sevenday == null) {
			return;
		}
		bool is_have_gift = sevenday.GetComponent<seven_day> ().get_have_gift ();
		if (is_have_gift) {
			sevenday.GetComponent<seven_day> ().reset_size ();
		} else {
			SmartPool.Kill (sevenday);
		}
	}
	// Update is called once per frame
	void Update () {
		if (obj_label != null) {
			// Rewritten every frame from the value read once in Start.
			obj_label.GetComponent<UILabel> ().text = "" + max_score;
		}
		update_rate ();
	}

	void update_rate()
	{
	}

	public void pressed(GameObject obj)
	{
		GameObject.Find ("gamesound").GetComponent<gamesound> ().play_button ();
		if (obj.name.Equals ("start")) {
			// is_start makes repeated presses queue to_game only once.
			if (!is_start) {
				is_start = true;
				Invoke ("to_game", 0.2f);	
			}
		}
		if (obj.name.Equals ("shop")) {
			if (ob_shop != null) {
				return;
			}
			ob_shop = SmartPool.Spawn ("choose_knife");
			if (ob_shop != null) {
				ob_shop.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
			}
		}

		if (obj.name.Equals ("exit")) {
			AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
			jo.CallStatic("exit");

		}

		if (obj.name.Equals ("gift_active")) {
			obj.transform.parent.GetComponent<gift_btn> ().hide ();
			show_tip ();
		}

		if (obj.name.Equals ("seven")) {
			if (sevenday == null) {
				sevenday = SmartPool.Spawn ("seven_day");
				if (sevenday != null) {
					sevenday.transform.localScale = Vector3.zero;
					sevenday.GetComponent<seven_day> ().reset_size ();
				}
			}
		}

		if (obj.name.Equals ("dianzhan")) {
			PlayerPrefs.SetInt ("is_press_check", 1);
			// Grants 100 apples and saves the total; the button is then destroyed so it cannot be
			// pressed again in this scene.
			globe.apple_num += 100;
			PlayerPrefs.SetInt ("apple", globe.apple_num);

			Destroy (obj);
			AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
			jo.CallStatic("to_market");
		}
	}
	
	void show_tip()
	{
		obj_tip.SetActive (true);
	}

	void to_game()
	{
		globe.next_scene = "game";
		sceneManager.LoadScreen ("loading");
	}
}
