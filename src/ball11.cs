/*
 * Spins the object through an endless loop of DOTween z-rotations and sends a sibling ballcontrol
 * component a knife limit. Start launches the chain. Each tween's OnComplete schedules the next
 * step through a 0.5 s Invoke wait, and s24 re-invokes start_roate. Every frame, Update copies
 * ballcontrol's get_roate flag and plays or pauses all tweens on the transform.
 */
using UnityEngine;
using DG.Tweening;

public class ball11 : MonoBehaviour {
    private int knife_num;
    public int max_knife;
    private bool is_set;
    private bool is_stop;

    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1f;


    void Start () {
        start_roate ();
    }

    void Update () {
        // When no ballcontrol is attached, is_roate keeps its last value, which starts as true.
        if (this.gameObject.GetComponent<ballcontrol> () != null) {
            is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
        }

        // This runs once, on the first frame a ballcontrol is present, because is_set blocks
        // repeats. A max_knife left at 0 falls back to 15.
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
        
        // DOPause runs on every frame of a pause, so a tween started by a pending Invoke during
        // the pause is held again on the next Update.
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
        
        // The swings reach 45, 90 and 180 degrees each side of 0, all at 90 degrees a second (for
        // example 180 degrees in 2 s), and each return to 0 takes 0.5 s. One lap is 10 s of tweens
        // plus 12 waits of 0.5 s, 16 s in all.
        transform.DORotate (new Vector3(0,0, -45), 0.5f).OnComplete(s1);
        
    }

    private void s1(){
        Invoke("s3",0.5f);
    }
    
    private void s3(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s4);
    }
    
    private void s4(){
        Invoke("s5",0.5f);
    }
    
    private void s5(){
        transform.DORotate (new Vector3(0,0, 45), 0.5f).OnComplete(s6);
    }
    
    private void s6(){
        Invoke("s7",0.5f);
    }
    
    private void s7(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s8);
    }
    
    private void s8(){
        Invoke("s9",0.5f);
    }
    
    private void s9(){
        transform.DORotate (new Vector3(0,0, -90), 1f).OnComplete(s10);
    }
    
    private void s10(){
        Invoke("s11",0.5f);
    }
    
    private void s11(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s12);
    }
    
    private void s12(){
        Invoke("s13",0.5f);
    }
    
    private void s13(){
        transform.DORotate (new Vector3(0,0, 90), 1f).OnComplete(s14);
    }
    
    private void s14(){
        Invoke("s15",0.5f);
    }
    
    private void s15(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s16);
    }
    
    private void s16(){
        Invoke("s17",0.5f);
    }
    
    private void s17(){
        transform.DORotate (new Vector3(0,0, -180), 2f).OnComplete(s18);
    }
    
    private void s18(){
        Invoke("s19",0.5f);
    }
    
    private void s19(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s20);
    }
    
    private void s20(){
        Invoke("s21",0.5f);
    }
    
    private void s21(){
        transform.DORotate (new Vector3(0,0, 180), 2f).OnComplete(s22);
    }
    
    private void s22(){
        Invoke("s23",0.5f);
    }
    
    private void s23(){
        transform.DORotate (new Vector3(0,0, 0), 0.5f).OnComplete(s24);
    }
    
    private void s24(){
        Invoke("start_roate",0.5f);
    }

}
