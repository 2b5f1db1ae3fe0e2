using UnityEngine;

/// <summary>
/// Button that asks the Android side to show the apple offer.
/// </summary>
public class gift : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		GetComponent<UIButtonMessage> ().target = this.gameObject;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reassigned every frame so the button keeps sending its message here.
		GetComponent<UIButtonMessage> ().target = this.gameObject;
	}


	public void pressed(GameObject obj){
		AndroidJavaObject jo = new AndroidJavaObject ("com.unity3d.player.z");
		jo.CallStatic ("show_apple");
	}
}
