using UnityEngine;

public class high_score : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Read once at Start; missing key gives 0.
        score=PlayerPrefs.GetInt("high_score");
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<UILabel>().text=string.Empty+score;
	}
    private int score;
}
