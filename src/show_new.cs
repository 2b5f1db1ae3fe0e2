/*
 * Deactivates its object once gamemgr's get_is_show_new returns false, checking at Start and every
 * frame. A deactivated object gets no Update, so this script never shows it again.
 */
using UnityEngine;

public class show_new : MonoBehaviour
{

	// Use this for initialization
	void Start () {

	    GameObject gamemgr = GameObject.Find("gamemgr");
	    if (gamemgr != null)
	    {

	    bool ishow=gamemgr.GetComponent<gamemgr>().get_is_show_new();
	        if (!ishow)
	        {
	            gameObject.SetActive(false);
	        }
	    }
    }
	
	// Update is called once per frame
	void Update () {

	    GameObject gamemgr = GameObject.Find("gamemgr");
	    if (gamemgr != null)
	    {

	        bool ishow = gamemgr.GetComponent<gamemgr>().get_is_show_new();
	        if (!ishow)
	        {
	            gameObject.SetActive(false);
	        }
	    }
    }
}
