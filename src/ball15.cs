/*
 * Drives the object through a five-step DOTween loop whose step lengths are multiples of time (0.3
 * s), mixing relative world-axis turns with absolute targets. Each step's OnComplete starts the
 * next, and s5 restarts the loop. Update plays or pauses the tweens from ballcontrol's get_roate
 * flag and sends the knife limit once.
 */
using UnityEngine;
using DG.Tweening;

public class ball15 : MonoBehaviour {
    private int knife_num;
    public int max_knife;
    private bool is_set;
    private bool is_stop;

    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1f;
    private float time = 0.3f;
    
    void Start () {
        start_roate ();
    }

    void Update () {
        if (this.gameObject.GetComponent<ballcontrol> () != null) {
            is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
        }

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
        
        transform.DORotate (new Vector3(0,0, 60), time).OnComplete(s1);
        
    }

    public void s1(){
        // WorldAxisAdd turns by the given amount about world z, so 60 goes to -30 here. s2 then
        // adds 90 over 0.6 s to land back on 60.
        transform.DORotate (new Vector3(0,0, -90), time, RotateMode.WorldAxisAdd).OnComplete(s2);
    }
    
    private void s2(){
        transform.DORotate (new Vector3(0,0, 90), time*2, RotateMode.WorldAxisAdd).OnComplete(s3);
    }
    
    private void s3(){
        transform.DORotate (new Vector3(0,0, -120), time*3).OnComplete(s4);
    }
    
    private void s4(){
        // The default mode takes the shortest way, so from -120 to 120 it turns 120 degrees
        // through 180 rather than 240 degrees through 0. A lap lasts 0.3+0.3+0.6+0.9+1.2+0.6 = 3.9
        // s.
        transform.DORotate (new Vector3(0,0, 120), time*4).OnComplete(s5);
    }
    
    private void s5(){
        transform.DORotate (new Vector3(0,0, 0), time*2).OnComplete(start_roate);
    }

}
