/*
 * Rocks the object between fixed z angles with DOTween, using 1.5 s per move and a 1 s Invoke wait
 * after each move, and passes a knife limit to a sibling ballcontrol. Update follows ballcontrol's
 * get_roate flag to play or pause the transform's tweens.
 */
using UnityEngine;
using DG.Tweening;

public class ball12 : MonoBehaviour {
    private int knife_num;
    public int max_knife;
    private bool is_set;
    private bool is_stop;

    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1f;
    private float time = 1.5f;
    
    void Start () {
        start_roate ();
    }

    void Update () {
        if (this.gameObject.GetComponent<ballcontrol> () != null) {
            is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
        }

        // Sends max_knife once, or 15 when it is 0, on the first frame ballcontrol exists.
        if (!is_set && this.gameObject.GetComponent<ballcontrol> () != null) {
            if (max_knife != 0) {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol> ().set_max_knife (max_knife);
            }
            else {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol> ().set_max_knife (15);
            }
        }

        update_state ();
        
        if (is_roate) {
            transform.DOPlay();
        }
        else {
            transform.DOPause();
        }
    }


    private void stop () {
        if (!is_stop) {
            is_stop = true;
            transform.DOPause();
        }
    }

    private void update_state () {

    }


    public void start_roate () {
        
        // One lap goes to 180, then 360, then -180: 4.5 s of turning plus 3 s of waits, 7.5 s in
        // all. 360 is the same pose as 0, and -180 the same as 180.
        transform.DORotate (new Vector3(0,0, 180), time).OnComplete(s1);
        
    }

    private void s1(){
        Invoke("s2",1f);
    }
    
    private void s2(){
        transform.DORotate (new Vector3(0,0, 360), time).OnComplete(s3);
    }
    
    private void s3(){
        Invoke("s4",1f);
    }
    
    private void s4(){
        transform.DORotate (new Vector3(0,0, -180), time).OnComplete(s5);
    }
    
    private void s5(){
        Invoke("start_roate",1f);
    }

}
