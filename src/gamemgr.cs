/*
 * Runs the round loop of the knife game: it loads saved scores and apples, spawns a ball prefab
 * chosen from the level number, keeps one knife loaded on knife_parent, throws it on taps, and on
 * a fail or a win shows the revive, fail, gift or next-level panels. Much of the flow is timed
 * with Invoke and InvokeRepeating by method name, so renaming a method breaks its scheduled call
 * without a compile error. The can_create flag and knife_panel's empty state together decide when
 * create_next may spawn the next knife. Progress, high score and apples persist through
 * PlayerPrefs keys.
 */
using UnityEngine;
using DG.Tweening;

public class gamemgr : MonoBehaviour
{

	public GameObject tex;
	public GameObject knife;
	Vector3 init_pois;
	public GameObject knife_init_pois;
	public GameObject knife_parent;
	GameObject current_knife;
	bool is_init_finis = false;
	public GameObject current_ball;
	public GameObject fail_panel;
	public int max_knife;
	//添加了多少个刀
	public int current_knife_num;
	//获得苹果的数量
	public int current_appale;
	public GameObject little_knife;
	SMSceneManager sceneManager;
	public GameObject[] wit_obj;
	public GameObject[] ye_obj;
	public int current_score;
	public int high_score;
	public int high_level;
	bool is_show_new;
	bool is_fail;
	GameObject relife_panel;
	GameObject be_coll_knife;
	GameObject obj_shop;
	int knife_on_ball_num;
	int knife_max_num;
	int current_level = 1;
	int dead_time = 0;
	bool is_win = false;
	GameObject panelobj;
	bool have_ad;
	int pass_time;
	GameObject kf_gift_obj;
	int gift_knife_id;
	int pass_num;
	void Start ()
	{

		high_score = PlayerPrefs.GetInt ("high_score", 0);
		// The saved high level defaults to 1, which matches the starting value of current_level.
		high_level = PlayerPrefs.GetInt ("high_level", 1);
		
		current_appale = PlayerPrefs.GetInt ("apple", 0);
		Invoke ("init_game", 0.1f);
		sceneManager = SMGameEnvironment.Instance.SceneManager;

	}
	
	/// <summary>
	/// Spawns the ball first. Then init_pois1 and the first create_one are both scheduled 0.1 s
	/// later, and create_one repeats every 0.1 s until knife_parent exists.
	/// </summary>
	void init_game ()
	{
		

		pass_level ();

		init_ball ();

		Invoke ("init_pois1", 0.1f);

		InvokeRepeating ("create_one", 0.1f, 0.1f);

		
	}
	bool can_create = true;
	void init_ball ()
	{
		// Maps the level to a ball id. Levels 41–80 reuse ids 1–40, and reaching level 81 resets
		// current_level itself to 1.
		int init_id = current_level;
		if (current_level >= 41) {

			init_id = current_level - 40;
		}
		if (current_level >= 81) {

			current_level = 1;
			init_id = 1;
		}
		// Example: level 13 gives 13 % 5 = 3, so k is one of 3, 8, …, 38 depending on sj (0..7).
		// Multiples of 5 give 0 + 5·sj, which is 0 when sj is 0.
		int k = init_id % 5;
		int sj = Random.Range (0, 8);
		k = k + sj * 5;
		// Id 40 and ids 1–7 replace the random pick with fixed prefab ids. Ids 3–7 still pick at
		// random among their 100, 200 and 300 variants, id 1 only between 101 and 201, and id 2
		// always gets 102.
		if (init_id == 40) {

			k = 40;
		}
		if (init_id == 1) {
			k = 101;
			int t = Random.Range (0, 2);
			if (t == 1) {
				k = 201;
			}
		}
		if (init_id == 2) {
			k = 102;
		}
		if (init_id == 3) {
			k = 103;
			int t = Random.Range (0, 3);
			if (t == 1) {
				k = 203;
			}
			if (t == 2) {
				k = 303;
			}
		}

		if (init_id == 4) {
			k = 104;
			int t = Random.Range (0, 3);
			if (t == 1) {
				k = 204;
			}
			if (t == 2) {
				k = 304;
			}
		}
		if (init_id == 5) {
			k = 105;
			
			int t = Random.Range (0, 3);
			if (t == 1) {
				k = 205;
			}
			if (t == 2) {
				k = 305;
			}
		}
		if (init_id == 6) {
			k = 106;
			
			int t = Random.Range (0, 3);
			if (t == 1) {
				k = 206;
			}
			if (t == 2) {
				k = 306;
			}
		}
		if (init_id == 7) {
			k = 107;
			
			int t = Random.Range (0, 3);
			if (t == 1) {
				k = 207;
			}
			if (t == 2) {
				k = 307;
			}
		}

		// k is 0 only when init_id is a multiple of 5 and sj was 0. Prefab 105 is used instead.
		if (k == 0) {
			k = 105;
		}
		
		Debug.Log ("+++++++++++ball id is " + k);
		// If Spawn returns null, the transform setup below is skipped, but the label and the flags
		// are still reset.
		current_ball = SmartPool.Spawn ("ball" + k);
		

		if (current_ball != null) {
			current_ball.transform.localScale = new Vector3 (0.002758621f, 0.002758621f, 0.002758621f);
			current_ball.transform.position = new Vector3 (0, 0, 0);
		}
		
		


		// In init_game this runs after pass_level, so this plain number replaces the text
		// pass_level wrote.
		tex.GetComponent<UILabel> ().text = "" + current_level;
		reset_ui ();
		
		// Clearing both flags re-enables taps in pressed and lets call_fail, show_fail and
		// game_win act again for the new ball.
		is_fail = false;
		is_win = false;
	}

	public bool get_is_show_new ()
	{
		return is_show_new;
	}

	public void add_score ()
	{
		
		current_score++;
		// high_score itself is never raised here. Once the old record is passed, is_show_new stays
		// true and every later point rewrites the saved key.
		if (current_score > high_score) {
			is_show_new = true;
			PlayerPrefs.SetInt ("high_score", current_score);
		}
	}

	public int get_score ()
	{
		return current_score;
	}

	public void add_level ()
	{
		
		current_level++;
		if (current_level > high_level) {
			PlayerPrefs.SetInt ("high_level", current_level);
		}
		
		
	}

	public void set_apple (int app)
	{
		// Changes only the in-memory count. Unlike add_apple, it neither saves the value nor
		// updates globe.apple_num.
		current_appale = app;
	}
	//加苹果id
	public void add_apple (int num)
	{
		
		// Keeps three copies in step: this field, globe.apple_num and the saved apple key.
		current_appale += num;
		globe.apple_num = current_appale;
		PlayerPrefs.SetInt ("apple", current_appale);

	}
	//得到苹果id
	public int get_apple ()
	{
		
		return current_appale;
	}

	public int get_level ()
	{
		return current_level;
	}

	void reset_ui ()
	{
		// Lights one ye_obj marker per level reached within the current block of five. Level 7
		// gives 7 % 5 = 2, so the first two are lit; level 10 gives 0, so all are lit. ye_obj
		// needs at least four entries.
		for (int i = 0; i < ye_obj.Length; i++) {
			ye_obj [i].SetActive (false);
		}
		int id = current_level % 5;
		if (id == 0) {
			for (int i = 0; i < ye_obj.Length; i++) {
				ye_obj [i].SetActive (true);
			}
		} else {
			for (int i = 0; i < id; i++) {
				ye_obj [i].SetActive (true);
			}
		}
		


	}
	//设置最大的刀数
	public void set_max_knife (int max)
	{
		// Resets the spawn counter, restarts create_one's 0.1 s retry loop and resizes the
		// little_knife display to max.
		max_knife = max;
		current_knife_num = 0;
		InvokeRepeating ("create_one", 0.1f, 0.1f);
		init_knife (max);

	}
	//初始化刀
	void init_knife (int max)
	{
		if (little_knife != null && little_knife.GetComponent<little_knife> () != null) {
			little_knife.GetComponent<little_knife> ().reset (max);
		}
	}
	//发射一个刀
	void send_little_knife ()
	{
		if (little_knife != null && little_knife.GetComponent<little_knife> () != null) {
			little_knife.GetComponent<little_knife> ().send_one ();
		}
	}
	//初始化球
	public void set_current_ball (GameObject ball)
	{

		current_ball = ball;
	}
	//创建一个刀
	void create_one ()
	{
		
		// The repeating invoke keeps calling until knife_parent is assigned. After that it cancels
		// itself and spawns the first knife.
		if (knife_parent == null) {
			return;
		}
		

		CancelInvoke ("create_one");
		is_init_finis = true;
		create_next ();
	}

	//初始化一个位置
	void init_pois1 ()
	{
		// Sets where new knives are placed. Until this runs, init_pois is the zero vector.
		if (knife_init_pois != null) {
			init_pois = knife_init_pois.transform.position;
		}
	}

	void Update ()
	{
	}

	public void pass_level ()
	{

		


		if (tex != null) {

			tex.GetComponent<UILabel> ().text = "关卡：" + current_level;
		}

	}

	public void call_fail ()
	{
		// A win already under way takes precedence over a fail.
		if (is_win) {
			return;
		}
		// is_fail blocks further throws in pressed and makes game_win return early.
		is_fail = true;
	}

	public void set_knife_on_ball (int num, int max_num)
	{
		knife_on_ball_num = num;
		knife_max_num = max_num;
	}

	public void show_fail ()
	{
		if (is_win) {
			return;
		}
		GameObject.Find ("gamesound").GetComponent<gamesound> ().play_fail ();
		check_ui ();
	}

	void check_ui ()
	{
		// dead_time counts the revive panels shown. On the first death, the ad option appears when
		// admgr reports an ad, otherwise the paid option. The second death offers the paid option
		// only, and from the third on the fail panel appears. An open relife panel suppresses
		// repeats.
		if (dead_time == 0) {//第一次死
			if (relife_panel != null) {
				return;
			}

			GameObject ob = GameObject.Find ("ADMGR").gameObject;
			bool ist = ob.GetComponent<admgr> ().have_ad ();
			if (ist) {//有广告
				show_relife (2);
	
			} else {
				show_relife (4);
			}
			Debug.Log ("+++++++++++++fk iad is " + ist);
			
			
			
		} else if (dead_time == 1) {//第二次死
			if (relife_panel != null) {
				return;
			}
			show_relife (4);
		} else if (dead_time >= 2) {//死亡
			show_fail_ui ();
		}
	}
	/*
	 * id==1;复活
	 * id==2;选择看广告
	 * id==4;直接购买
	 * */
	void show_relife (int i)
	{
		// Every branch increments dead_time and clears the knives. They differ only in the relife
		// option shown: 1 gives pay_1, 4 gives pay_4, and any other value, such as check_ui's 2,
		// gives pay_ad.
		if (relife_panel != null) {
			return;
		}

		relife_panel = SmartPool.Spawn ("relife");
		if (relife_panel != null) {
			if (i == 1) {
				relife_panel.GetComponent<relife> ().show (relife.pay_1);
				dead_time++;
				knife_parent.GetComponent<knife_panel> ().clean_knife ();
				relife_panel.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
				relife_panel.transform.position = Vector3.zero;
			} else if (i == 4) {
				relife_panel.GetComponent<relife> ().show (relife.pay_4);
				dead_time++;
				knife_parent.GetComponent<knife_panel> ().clean_knife ();
				relife_panel.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
				relife_panel.transform.position = Vector3.zero;
			} else {
				relife_panel.GetComponent<relife> ().show (relife.pay_ad);
				dead_time++;
				knife_parent.GetComponent<knife_panel> ().clean_knife ();
				relife_panel.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
				relife_panel.transform.position = Vector3.zero;
			}
		}
	}
	
	void show_fail_ui ()
	{
		// Spawns the fail panel only while fail_panel is null.
		if (fail_panel != null) {
			return;
		}
		fail_panel = SmartPool.Spawn ("fail_ui");
		if (fail_panel != null) {
			knife_parent.GetComponent<knife_panel> ().clean_knife ();
			fail_panel.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
			fail_panel.transform.position = Vector3.zero;
		}

	}
	
	public void pressed (GameObject OBJ)
	{


		// Every UI click is routed here by object name, and game-col is the play area. Presses
		// with two or more touches are ignored, and the throw itself runs 0.01 s later in
		// send_knife.
		if (OBJ.name.Equals ("game-col")) {
			if (is_fail) {

				return;
			}
			
			
			if (Input.touchCount < 2) {
				Invoke ("send_knife", 0.01f);
				
				
			}
		}
		
		
		
		
		
		
		// Every press outside the play area plays the button sound, even when no branch below
		// matches the name.
		if (!OBJ.name.Equals ("game-col")) {
			GameObject.Find ("gamesound").GetComponent<gamesound> ().play_button ();
		}
		if (OBJ.name.Equals ("retry_button")) {
			
			OBJ.transform.parent.GetComponent<overui> ().hide ();
			
			
			
			restart ();
			
		}
		if (OBJ.name.Equals ("dianzhan")) {
			// Records the press, grants 100 apples through globe.apple_num, the saved key and
			// set_apple, removes the button, then calls the Android-side static to_market.
			PlayerPrefs.SetInt ("is_press_check", 1);
			globe.apple_num += 100;
			PlayerPrefs.SetInt ("apple", globe.apple_num);
			set_apple (globe.apple_num);
			Destroy (OBJ);

			AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
			jo.CallStatic ("to_market");

		}
	
		
		if (OBJ.name.Equals ("mainmenu_button")) {
			// Random.Range(0, 4) returns 0..3 and only 1 matches, so show_back is called one time
			// in four before the loading screen opens.
			int i = Random.Range (0, 4);
			
			if (i == 1) {
				AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
				jo.CallStatic ("show_back");
			} 
			
			globe.next_scene = "menu";
			sceneManager.LoadScreen ("loading");

		}
		
		if (OBJ.name.Equals ("continue_free")) {
			// Each continue_ button stores itself in panelobj so revive can later hide its parent
			// panel. The paid buttons only call pay1 or pay4 on the Android side, and revive is
			// not called from here.
			panelobj = OBJ;

			OBJ.transform.parent.GetComponent<relife> ().show_tip ();

		}
		if (OBJ.name.Equals ("continue_pay1")) {
			panelobj = OBJ;
			
			AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
			jo.CallStatic ("pay1");

		}
		if (OBJ.name.Equals ("continue_pay4")) {
			panelobj = OBJ;
			
			AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
			jo.CallStatic ("pay4");
		}

		
		// Declining closes the relife panel and goes straight to the fail panel, whatever the
		// value of dead_time.
		if (OBJ.name.Equals ("nothank_btn") && OBJ.transform.parent.GetComponent<relife> () != null) {
			
			OBJ.transform.parent.GetComponent<relife> ().hide ();
			
			show_fail_ui ();
			
			AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
			jo.CallStatic ("show_nothank");


		}
		

		
		
		if (OBJ.name.Equals ("shop_btn")) {
			// Only one shop is spawned while obj_shop is non-null.
			if (obj_shop != null) {

				return;
			
			}
			obj_shop = SmartPool.Spawn ("shop");
			if (obj_shop != null) {
				obj_shop.transform.localScale = new Vector3 (0.0014303202f, 0.0014303202f, 0.0014303202f);
			}
			
			
		}
		
		
	}

	public void back_to_menu ()
	{
		// Behaves the same as the mainmenu_button branch in pressed.
		int i = Random.Range (0, 4);
		
		if (i == 1) {
			AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
			jo.CallStatic ("show_back");
		} 
		
		globe.next_scene = "menu";
		sceneManager.LoadScreen ("loading");

	}

	public void revive ()
	{
		// Hides whichever panel (overui or relife) is the parent of the button stored in panelobj,
		// then resumes play. With panelobj null, it only resumes.
		if (panelobj != null && panelobj.transform.parent.GetComponent<overui> () != null) {
			
			panelobj.transform.parent.GetComponent<overui> ().hide ();
			
		}
		
		if (panelobj != null && panelobj.transform.parent.GetComponent<relife> () != null) {
			
			panelobj.transform.parent.GetComponent<relife> ().hide ();
			
		}
		
		continue_game ();
	}
	
	void continue_game ()
	{
		is_fail = false;
		
		
		// Returns only the knives still missing from the ball. For example, a maximum of 10 with 6
		// stuck leaves 4. This relies on set_knife_on_ball having been given current values.
		current_knife_num = knife_max_num - knife_on_ball_num;
		can_create = true;
		little_knife.GetComponent<little_knife> ().reset (current_knife_num);
		if (be_coll_knife != null && be_coll_knife.GetComponent<myknife> () != null) {
			be_coll_knife.GetComponent<myknife> ().restart_ball ();
		}
		
		// Restarts the spawn loop, which create_next cancels once a knife is spawned.
		InvokeRepeating ("create_next", 0.0f, 0.1f);
		
		
	}

	public void set_coll_knife (GameObject obj)
	{
		be_coll_knife = obj;
	}

	void add_little_knife ()
	{
		
		
		if (little_knife != null && little_knife.GetComponent<little_knife> () != null) {
			little_knife.GetComponent<little_knife> ().add_one ();
		}
	}
	
	void send_knife ()
	{
		// Throws only when a knife is loaded. create_next then repeats every 0.1 s until
		// knife_panel reports empty and the next knife spawns.
		if (!knife_parent.GetComponent<knife_panel> ().is_empty ()) {
			knife_parent.GetComponent<knife_panel> ().send_knife ();
			InvokeRepeating ("create_next", 0.0f, 0.1f);
			send_little_knife ();
		}
		
		
		
	}


	void can_creat ()
	{
		can_create = true;
	}
	
	void create_next ()
	{
		
		
		// can_create allows at most one pass per 0.01 s window, even when several repeating
		// invokes overlap.
		if (!can_create) {
			return;
		}
		
		can_create = false;
		Invoke ("can_creat", 0.01f);
		bool ept = knife_parent.GetComponent<knife_panel> ().is_empty ();
		
		if (ept) {
			current_knife_num++;
			current_knife = null;

			// Uses the selected skin K1..K48 and falls back to K1 for any id outside 1..48.
			int idd = btn_msg.current_use_knife;
			if (idd <= 0 || idd >= 49) {
				idd = 1;
			}
			
			current_knife = SmartPool.Spawn ("K" + idd);

			if (current_knife != null) {
				// Stopping the loop only after a successful spawn means a null Spawn keeps the 0.1
				// s retry going.
				CancelInvoke ("create_next");
				
				CancelInvoke ("set_knife");
				
				current_knife.transform.localScale = new Vector3 (0.003806897f, 0.003806897f, 0.003806897f);
				current_knife.transform.position = init_pois;
				
				knife_parent.GetComponent<knife_panel> ().set_knife (current_knife);
				
				// Parenting under knife_parent is what lets clean_knife and res_knife find this
				// knife later.
				current_knife.transform.parent = knife_parent.transform;
				
				
				
			}
		}
		
		
		
	}
	
	void set_knife ()
	{
		
		
	}
	
	bool is_boss_level = true;

	public void game_win ()
	{
		if (is_fail) {
			return;
		}
		is_win = true;
		// Marks the next level as a boss level when it is a multiple of 5. For example, winning
		// level 4 makes level 5 a boss level, so to_next shows the boss banner.
		if ((current_level + 1) % 5 == 0) {
			is_boss_level = true;
		} else {
			is_boss_level = false;
		}
		
		
		knife_parent.GetComponent<knife_panel> ().clean_knife ();
		
		check_gift ();
		
	}
	
	void check_gift ()
	{
		// Levels 1–3 always advance directly. After that, every fourth win (pass_time reaching 4,
		// then reset to 0) rolls a one-in-four chance to skip the gift. Otherwise a knife gift is
		// offered only when admgr reports an ad, and every other case advances normally.
		pass_time++;
		if (current_level <= 3) {

			to_next (false);
			return;
		}
		if (pass_time >= 4) {
			pass_time = 0;
			int s = Random.Range (0, 4);
			if (s == 1) {

				to_next (false);
				return;
			}
			bool isF = GameObject.Find ("ADMGR").GetComponent<admgr> ().have_ad ();
			if (isF) {


				show_knife_panel ();
				
			} else {

				to_next (false);
			}
		} else {

			to_next (false);
		}
		
	}
	
	void show_gift_ui ()
	{
		Invoke ("create_gift_ui", 1.5f);
		
		Invoke ("show_rel_knife_panel", 3.5f);
		
	}
	
	void create_gift_ui ()
	{
		GameObject.Find ("gamesound").GetComponent<gamesound> ().play_gift_show ();
		GameObject go = SmartPool.Spawn ("gift_coming");
		if (go != null) {
			go.transform.position = Vector3.zero;
		}
	}
	
	void show_knife_panel ()
	{
		// For ints, Random.Range(2, 49) yields 2..48. If that skin is already open, the highest
		// still-locked id from 48 down to 2 is used instead. If all are open, the level advances
		// quickly with no gift.
		int i = Random.Range (2, 49);
		if (i >= 48) {
			i = 48;
		}
		
		bool open = btn_msg.is_open (i);
		
		
		if (open) {
			bool is_end = true;
			for (int j = 48; j > 1; j--) {
				
				if (!btn_msg.is_open (j)) {
					is_end = false;
					i = j;
					break;
				}
				
				
			}
			
			if (is_end) {
				to_next (true);
				return;
			}
		}
		

		show_gift_ui ();
		// Set right after scheduling. show_rel_knife_panel reads it 3.5 s later to spawn prefab KG
		// plus this id.
		gift_knife_id = i;

	}
	
	void show_rel_knife_panel ()
	{
		if (kf_gift_obj == null) {
			

			
			
			kf_gift_obj = SmartPool.Spawn ("KG" + gift_knife_id);
			if (kf_gift_obj != null) {
				kf_gift_obj.gameObject.transform.localScale = Vector3.zero;

				// Grows from zero scale to full size over 0.2 s using DOTween.
				kf_gift_obj.transform.DOScale (new Vector3 (0.002758621f, 0.002758621f, 0.002758621f), 0.2f);
				
				
			}
			
			
		}
		
		
	}
	
	public void ad_open_success ()
	{

		// Unlocks and equips the gift skin, closes the gift panel and advances on the quick
		// timings.
		btn_msg.set_open (gift_knife_id);
		btn_msg.set_current_use (gift_knife_id);
		if (kf_gift_obj != null) {
			kf_gift_obj.GetComponent<knife_gift> ().hide ();
		}
		
		to_next (true);
	}

	public void ad_open_fail ()
	{
		if (kf_gift_obj != null) {
			kf_gift_obj.GetComponent<knife_gift> ().hide ();
		}

		to_next (true);
	}
	
	public void to_next (bool is_quick)
	{
		// The normal path also runs check_ad and waits longer: boss banner at 1 s and next level
		// at 2.5 s, or next level alone at 1.5 s. The quick path uses 0.1 s and 1.5 s, or 0.1 s.
		if (!is_quick) {
			check_ad ();
			
			if (is_boss_level) {//关卡球
				
				Invoke ("create_ui", 1.0f);
				
				Invoke ("next_level", 2.5f);
				
			} else {
				Invoke ("next_level", 1.5f);
			}
		}
		if (is_quick) {
			if (is_boss_level) {//关卡球
				
				Invoke ("create_ui", 0.1f);
				
				Invoke ("next_level", 1.5f);
				
			} else {
				Invoke ("next_level", 0.1f);
			}
		}
	}
	
	void check_ad ()
	{
		pass_num++;
		// From five passes on, each pass has a one-in-four chance to call show_pass. Only that
		// call resets the count.
		if (pass_num >= 5) {
			int i = Random.Range (0, 4);
			if (i == 1) {
				AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
				jo.CallStatic ("show_pass");
				pass_num = 0;
			}
		}
		
		
	}
	
	void create_ui ()
	{
		GameObject.Find ("gamesound").GetComponent<gamesound> ().play_boss ();
		GameObject go = SmartPool.Spawn ("boss_fight");
		if (go != null) {
			go.transform.position = Vector3.zero;
		}
	}
	
	void reset ()
	{
		// Returns to level 1 with zero score and no deaths used. Apples and saved records are
		// kept.
		dead_time = 0;
		current_level = 1;
		current_score = 0;
		is_show_new = false;
	}
	
	void restart ()
	{
		// When current_ball is null, nothing is reset, because the reset sits inside this check.
		if (current_ball != null) {
			
			SmartPool.Kill (current_ball);
			
			reset ();
			init_ball ();
		}
	}
	
	void next_level ()
	{
		if (current_ball != null) {
			
			// Returns the ball to the pool before advancing so init_ball can spawn the next one.
			// Winning level 80 gives 81, which init_ball wraps back to 1.
			SmartPool.Kill (current_ball);
			
			
			add_level ();
			
			init_ball ();
		}
		
	}
	
	
}
