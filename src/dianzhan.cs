using UnityEngine;

public class dianzhan : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A stored 1 under is_press_check removes this object at start; default 0 keeps it.
        is_pressed = PlayerPrefs.GetInt("is_press_check",0);
        if (is_pressed == 1)
        {
            Destroy(gameObject);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private int is_pressed;
}
