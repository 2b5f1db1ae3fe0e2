/*
 * Once a second from start, asks the admgr on the object named ADMGR whether a gift is available,
 * then activates obj_act or obj_hide and deactivates the other. hide forces the hidden pair only
 * until the next one-second check.
 */
using UnityEngine;

public class gift_btn : MonoBehaviour

{
    public GameObject obj_act;
    public GameObject obj_hide;
    bool is_active;
	// Use this for initialization
	void Start () {
	    InvokeRepeating("check_ad",0,1);
	}

    void check_ad()
    {
        // Find returns null if no ADMGR object is active, so the scene must contain it.
        GameObject amdmgr = GameObject.Find("ADMGR").gameObject;
        is_active = amdmgr.GetComponent<admgr>().show_gift();
        if (is_active)
        {obj_act.SetActive(true);obj_hide.SetActive(false);}
        else
        {obj_hide.SetActive(true);obj_act.SetActive(false);}
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void hide()
    {
        obj_hide.SetActive(true);
        obj_act.SetActive(false);
    }
}
