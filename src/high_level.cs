using UnityEngine;

public class high_level : MonoBehaviour {

	// Use this for initialization
	void Start () {
       // Read once at Start, so a new record is not shown until the scene reloads.
       level=PlayerPrefs.GetInt("high_level");
	}
	
	// Update is called once per frame
	void Update () {
       GetComponent<UILabel>().text=string.Empty+level;
	}
    private int level;
}
