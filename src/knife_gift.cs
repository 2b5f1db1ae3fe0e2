/*
 * Handles the knife-gift panel's buttons by name. get_knife asks admgr for the gift, and
 * close_gift advances the game through gamemgr and then shrinks and destroys the panel. Escape
 * reports a failed ad open to gamemgr when one exists.
 */
using DG.Tweening;
using UnityEngine;

public class knife_gift : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject gamemgr = GameObject.Find("gamemgr");
            if (gamemgr != null)
            {
                gamemgr.GetComponent<gamemgr>().ad_open_fail();
            }
        }
    }

    public void pressed(GameObject obj)
    {
        
        if (obj.name.Equals("get_knife"))
        {
            GameObject.Find("gamesound").GetComponent<gamesound>().play_button();
            GameObject.Find("ADMGR").GetComponent<admgr>().show_knife_gift();

        }
        
        if (obj.name.Equals("close_gift"))
        {
            GameObject.Find("gamesound").GetComponent<gamesound>().play_button();
            GameObject.Find("gamemgr").GetComponent<gamemgr>().to_next(true);
            // The short delay lets to_next run before the panel starts shrinking.
            Invoke("hide",0.1f);
        }
    }

    
    public void hide()
    {
        transform.DOScale(Vector3.zero, 0.2f);
        // Destroys at 0.5 s, after the 0.2 s shrink has finished, so the tween completes on a live
        // object.
        Invoke("kill",0.5f);
        
    }

    void kill()
    {
        Destroy(gameObject);
    }
   
	
	
}
