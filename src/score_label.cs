using UnityEngine;

public class score_label : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Looks up gamemgr every frame so the score shown keeps up with the current value.
		GameObject gamemgr = GameObject.Find("gamemgr");
		if (gamemgr != null)
		{
			GetComponent<UILabel>().text = string.Empty+gamemgr.GetComponent<gamemgr>().get_score();
		}
		
	}
}
