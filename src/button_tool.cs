using UnityEngine;

/// <summary>
/// Sends NGUI button messages to gamemgr and lets the Escape key trigger the nothank_btn button.
/// </summary>
public class button_tool : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
        GetComponent<UIButtonMessage>().target = GameObject.Find("gamemgr");
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Only the button named nothank_btn answers Escape, so the back key picks that choice.
        if (gameObject.name.Equals("nothank_btn"))
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GameObject.Find("gamemgr").gameObject.GetComponent<gamemgr>().pressed(gameObject);
                return;
            }
        }
	}
}
