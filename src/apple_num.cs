using UnityEngine;

public class apple_num : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Overwritten on the first Update by globe.apple_num, which is the value shown.
        apple = PlayerPrefs.GetInt("apple");
    }
	
	// Update is called once per frame
	void Update () {
        apple = globe.apple_num;
        GetComponent<UILabel>().text = string.Empty + apple;
	}
    private int apple;
}
