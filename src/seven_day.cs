/*
 * Runs a seven-day reward popup. Start reads the saved claim flags, the last claim date and the
 * current day (1 to 7, default 1), decides whether a claim already happened today, and
 * init_current shows the matching frames and ticks. A press on reward pays apples for the current
 * day, marks it claimed, saves today's date and advances the day, then the popup shrinks and goes
 * back to SmartPool. menu reads get_have_gift to decide whether to keep the popup.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class seven_day : MonoBehaviour {

	public GameObject kuang1;
	public GameObject kuang2;
	public GameObject kuang3;
	public GameObject kuang4;
	public GameObject kuang5;
	public GameObject kuang6;
	public GameObject kuang7;

	public GameObject gou1;
	public GameObject gou2;
	public GameObject gou3;
	public GameObject gou4;
	public GameObject gou5;
	public GameObject gou6;

	bool is_same_day;
	int current_gift;
	bool is_get;
	Vector3 init_scale;
	bool is_have_gift;
	/// <summary>
	/// One flag per day at index day minus one, saved as rewarded0 to rewarded6; 1 means claimed.
	/// </summary>
	int[] is_reward;
	// Use this for initialization
	void Start () {
		is_reward = new int[7];
		for (int i = 0; i < is_reward.Length; i++) {
			is_reward [i] = PlayerPrefs.GetInt ("rewarded" + i, 0);
		}
		int last_month = PlayerPrefs.GetInt ("month", -1);
		int last_day = PlayerPrefs.GetInt ("day", -1);
		current_gift = PlayerPrefs.GetInt ("c_gift", 1);
		transform.localScale = Vector3.zero;
		int current_month = DateTime.Now.Month;
		int current_day = DateTime.Now.Day;
		// is_same_day ends up true only when both the stored month and day equal today's, and the
		// -1 defaults make a first run count as a new day. Example: stored 3/5 and today 4/5 gives
		// false.
		if (last_day == current_day && last_month != current_month) {
			is_same_day = false;
		}
		if (last_month == current_month) {
			if (last_day != current_day) {
				is_same_day = false;
			} else {
				is_same_day = true;
			}
		}
		if (last_day != current_day && last_month != current_month) {
			is_same_day = false;
		}
		init_current ();
	}

	void init_current()
	{
		// On a new day the gift is available: the frame for current_gift is shown and every
		// earlier day gets a tick, e.g. day 4 shows kuang4 with gou1 to gou3.
		if (!is_same_day) {
			is_have_gift = true;
			if (current_gift == 1) {
				kuang1.SetActive (true);
				return;
			}

			if (current_gift == 2) {
				kuang2.SetActive (true);
				gou1.SetActive (true);
				return;
			}

			if (current_gift == 3) {
				kuang3.SetActive (true);
				gou1.SetActive (true);
				gou2.SetActive (true);
				return;
			}

			if (current_gift == 4) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				kuang4.SetActive (true);
				return;
			}

			if (current_gift == 5) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				kuang5.SetActive (true);
				return;
			}

			if (current_gift == 6) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				gou5.SetActive (true);
				kuang6.SetActive (true);
				return;
			}

			if (current_gift == 7) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				gou5.SetActive (true);
				gou6.SetActive (true);
				kuang7.SetActive (true);
				return;
			}
		}

		// Already claimed today, so all frames are hidden and is_have_gift stays false. Because
		// set_data advanced current_gift after the claim, the days before it are ticked and the
		// tick for current_gift itself depends on its saved flag.
		if (is_same_day) {
			kuang1.SetActive (false);
			kuang2.SetActive (false);
			kuang3.SetActive (false);
			kuang4.SetActive (false);
			kuang5.SetActive (false);
			kuang6.SetActive (false);
			kuang7.SetActive (false);
			if (current_gift == 1) {
				gou1.SetActive (true);
			}
			if (current_gift == 2) {
				gou1.SetActive (true);
				if (is_reward [1] == 1) {
					gou2.SetActive (true);
				}
			}
			if (current_gift == 3) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				if (is_reward [2] == 1) {
					gou3.SetActive (true);
				}

			}
			if (current_gift == 4) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				if (is_reward [3] == 1) {
					gou4.SetActive (true);
				}
			}
			if (current_gift == 5) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				if (is_reward [4] == 1) {
					gou5.SetActive (true);
				}
			}
			if (current_gift == 6) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				gou5.SetActive (true);
				if (is_reward [5] == 1) {
					gou6.SetActive (true);
				}
			}

			if (current_gift == 7) {
				gou1.SetActive (true);
				gou2.SetActive (true);
				gou3.SetActive (true);
				gou4.SetActive (true);
				gou5.SetActive (true);
				// Day 6 was the last claim; no seventh tick field exists.
				if (is_reward [5] == 1) {
					gou6.SetActive (true);
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Shows or hides every direct child named reward each frame, following is_have_gift.
		if (is_have_gift) {
			foreach (Transform child in transform) {
				if (child.name.Equals ("reward")) {
					child.gameObject.SetActive (true);
				}
			}
		} else {
			foreach (Transform child in transform) {
				if (child.name.Equals ("reward")) {
					child.gameObject.SetActive (false);
				}
			}
		}
	}

	public void reset_size()
	{
		// Grows from its current scale to display size over 0.2 seconds; callers set it to zero
		// first so it pops in.
		Vector3 go_scale = new Vector3 (0.00276f, 0.00276f, 0.00276f);
		gameObject.transform.DOScale(go_scale, 0.2f);
	}

	public void pressed(GameObject obj)
	{
		// is_get lets only one claim through per popup instance.
		if (is_get) {
			return;
		}
		if (obj.name.Equals ("reward")) {
			GameObject.Find ("gamesound").GetComponent<gamesound> ().play_add_apple ();
			// reward must run before set_data, since it pays for current_gift before set_data
			// moves it on; e.g. day 3 pays 100 apples, flags rewarded2, then saves c_gift as 4.
			reward ();
			set_data ();
			is_get = true;
			Invoke ("hide", 0.1f);
		}
		if (obj.name.Equals ("close")) {
			Invoke ("hide", 0.1f);
			GameObject.Find ("gamesound").GetComponent<gamesound> ().play_button ();
		}
	}

	void set_reward(int i)
	{
		// Converts the 1-based day to the 0-based flag index and saves it at once.
		is_reward [i -1] = 1;
		PlayerPrefs.SetInt ("rewarded" + (i-1), 1);
	}
	void reward()
	{
		// Payouts by day are 50, 100, 100, 100, 150, 200 and 300 apples; any other value pays
		// nothing.
		if (current_gift == 1) {
			add_apple (50);
			set_reward (1);
			return;
		}

		if (current_gift == 2) {
			add_apple (100);
			set_reward (2);
			return;
		}

		if (current_gift == 3) {
			add_apple (100);
			set_reward (3);
			return;
		}

		if (current_gift == 4) {
			add_apple (100);
			set_reward (4);
			return;
		}

		if (current_gift == 5) {
			add_apple (150);
			set_reward (5);
			return;
		}

		if (current_gift == 6) {
			add_apple (200);
			set_reward (6);
			return;
		}

		if (current_gift == 7) {
			add_apple (300);
			set_reward (7);
			return;
		}
	}

	void add_knife()
	{

	}

	void add_apple(int nums)
	{
		globe.apple_num += nums;
		PlayerPrefs.SetInt ("apple", globe.apple_num);
	}

	public bool get_have_gift()
	{
		return is_have_gift;
	}
	void set_data()
	{
		int month = DateTime.Now.Month;
		int day = DateTime.Now.Day;
		// Saving today's date is what makes Start treat later openings today as already claimed.
		PlayerPrefs.SetInt ("month", month);
		PlayerPrefs.SetInt ("day", day);
		// After day 7 the cycle starts again at day 1, with no day claimed.
		current_gift = current_gift + 1;
		if (current_gift > 7) {
			current_gift = 1;
			for (int i = 0; i < is_reward.Length; i++) {
				is_reward [i] = 0;
				PlayerPrefs.SetInt ("rewarded" + i, 0);
			}
		}
		PlayerPrefs.SetInt ("c_gift", current_gift);
	}

	void hide()
	{
		// The 0.3 second kill waits past the 0.2 second shrink, so the popup returns to the pool
		// only after it has shrunk.
		gameObject.transform.DOScale (Vector3.zero, 0.2f);
		Invoke ("kill", 0.3f);
	}

	void kill()
	{
		SmartPool.Kill (gameObject);
	}
}
