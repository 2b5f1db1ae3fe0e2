/*
 * Shows the continue panel option chosen by show: continue_pay1, continue_pay4 or continue_free,
 * matched by the pay_1, pay_4 or pay_ad code. tippanel follows show_tip and hide_tip. From start a
 * tick sound plays once a second. hide shrinks the panel, stops the sound and returns the panel to
 * SmartPool.
 */
using DG.Tweening;
using UnityEngine;

public class relife : MonoBehaviour {

    public const int pay_1 = 1;
    public const int pay_4 = 2;
    public const int pay_ad = 3;


    public GameObject pay1;
    public GameObject pay4;
    public GameObject payad;


    bool is_show;

    int index;
    bool is_show_tip;

    int tm;
    
    
    // Use this for initialization
    void Start () {
        InvokeRepeating("play_time",0,1);
    }

    void play_time()
    {
        tm++;
        // The fifth call cancels the repeat but still plays, so the sound plays five times, at 0,
        // 1, 2, 3 and 4 seconds.
        if(tm>=5)
            CancelInvoke("play_time");
        
        GameObject.Find("gamesound").GetComponent<gamesound>().play_time();
    }
	// Update is called once per frame
	void Update () {
		// Nothing is switched on until show sets is_show. Option children are only ever activated,
		// so a child turned on for an earlier index stays on.
		if (is_show)
		{
		    foreach (Transform child in transform)
		    {
		        if(child.name.Equals("continue_pay1")&&index==pay_1)
		        {child.gameObject.SetActive(true);}
		        if(child.name.Equals("continue_pay4")&&index==pay_4)
		        {child.gameObject.SetActive(true);}
		        if(child.name.Equals("continue_free")&&index==pay_ad)
		        {child.gameObject.SetActive(true);}
                if(child.name.Equals("tippanel"))
                {
                    if (is_show_tip)
                    {
                     child.gameObject.SetActive(true);   
                    }
                    else
                    {
                      child.gameObject.SetActive(false);  
                    }
                    
                }
		    }
		}

	}

    public void show_tip()
    {
        is_show_tip=true;
    }

    public void hide_tip()
    {
        is_show_tip=false;
    }

    public void show(int ins)
    {
        index = ins;
        is_show = true;
    }

    public void hide()
    {

        transform.DOScale(Vector3.zero, 0.1f);
        GameObject.Find("gamesound").GetComponent<gamesound>().stop();
        // kill runs 0.01 s later, before the 0.1 s shrink has finished.
        Invoke("kill", 0.01f);
    }

    void kill()
    {
        SmartPool.Kill(gameObject);
    }
}
