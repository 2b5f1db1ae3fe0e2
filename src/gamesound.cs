/*
 * Holds the game's sound clips and plays each one as a one-shot on the AudioSource attached to the
 * same object, which other scripts locate by the object name gamesound. The static obj keeps one
 * instance alive across scene loads.
 */
using UnityEngine;

public class gamesound : MonoBehaviour
{
	public AudioClip knife_hit;
	public AudioClip apple_hit;
	public AudioClip ball_hit;
	public AudioClip last_hit;
	public AudioClip boss_level;
	public AudioClip game_fail;
	public AudioClip game_time;
	public AudioClip button;
	public AudioClip add_apple;
	public AudioClip gift_show;
	
	public AudioClip t1;
	public AudioClip t2;
	public AudioClip t3;
	public AudioClip t4;
	public AudioClip t5;
	public AudioClip t6;
	public AudioClip t7;
	public AudioClip t8;
	public AudioClip t9;
	public AudioClip t10;
	/// <summary>
	/// Shared by every instance. The first Start that finds it null claims it.
	/// </summary>
	public static GameObject obj;

	public void play_knife_hit ()
	{
		// Each play method looks up the AudioSource on every call. PlayOneShot lets sounds overlap
		// instead of cutting each other off.
		GetComponent<AudioSource>().PlayOneShot (knife_hit);
	}

	public void play_apple_hit ()
	{
		GetComponent<AudioSource>().PlayOneShot (apple_hit);
	}
	
	public void play_ball_hit ()
	{
		GetComponent<AudioSource>().PlayOneShot (ball_hit);
	}
	
	public void play_last_hit ()
	{
		GetComponent<AudioSource>().PlayOneShot (last_hit);
	}
	
	public void play_boss ()
	{
		GetComponent<AudioSource>().PlayOneShot (boss_level);
	}

	public void play_fail ()
	{
		GetComponent<AudioSource>().PlayOneShot (game_fail);
	}

	/// <summary>
	/// play_success and stop have empty bodies, so calling them has no effect.
	/// </summary>
	public void play_success ()
	{
	}

	public void play_time ()
	{
		GetComponent<AudioSource>().PlayOneShot (game_time);
	}

	public void play_button ()
	{
		GetComponent<AudioSource>().PlayOneShot (button);
	}

	public void play_add_apple ()
	{
		GetComponent<AudioSource>().PlayOneShot (add_apple);
	}

	public void stop ()
	{
	}

	void Start ()
	{

		// A copy made by loading the menu again goes away; the first one stays.
		if (obj != null) {
			Destroy (gameObject);
			return;
		}

		obj = gameObject;
		// Keeps this object, and with it the AudioSource and clips, through scene changes.
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
	}
	/// <summary>
	/// pt1 to pt10 map one-to-one onto clips t1 to t10.
	/// </summary>
	public void pt1(){
		GetComponent<AudioSource>().PlayOneShot (t1);
	}
	public void pt2(){
		GetComponent<AudioSource>().PlayOneShot (t2);
	}
	public void pt3(){
		GetComponent<AudioSource>().PlayOneShot (t3);
	}
	public void pt4(){
		GetComponent<AudioSource>().PlayOneShot (t4);
	}
	public void pt5(){
		GetComponent<AudioSource>().PlayOneShot (t5);
	}
	public void pt6(){
		GetComponent<AudioSource>().PlayOneShot (t6);
	}
	public void pt7(){
		GetComponent<AudioSource>().PlayOneShot (t7);
	}
	public void pt8(){
		GetComponent<AudioSource>().PlayOneShot (t8);
	}
	public void pt9(){
		GetComponent<AudioSource>().PlayOneShot (t9);
	}
	public void pt10(){
		GetComponent<AudioSource>().PlayOneShot (t10);
	}
	public void play_gift_show(){
		GetComponent<AudioSource>().PlayOneShot (gift_show);
	}
}
