/*
 * Turns the object in 20-degree DOTween steps, each lasting time (0.5 s) and starting the next
 * from its OnComplete. From 0 the angle steps down to -180, returns to 0 in a single 1 s tween,
 * then steps up through 180 to 360 and loops back to start_roate. Each frame, Update reads
 * ballcontrol's get_roate flag to play or pause all tweens on the transform. On the first frame
 * ballcontrol exists, Update sends max_knife, or 15 when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;

public class ball17 : MonoBehaviour {
    private int knife_num;
    public int max_knife;
    private bool is_set;
    private bool is_stop;

    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1f;
    private float time = 0.5f;
    
    void Start () {
        start_roate ();
    }

    void Update () {
        if (this.gameObject.GetComponent<ballcontrol> () != null) {
            is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
        }

        // is_set makes this a one-time handoff; without it, set_max_knife would be called again
        // every frame.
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

        // Pausing holds the tween mid-step. Its OnComplete, which links to the next step, fires
        // only once the tween resumes and finishes.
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

    public void start_roate () {
        
        // Each step moves 20 degrees in 0.5 s, or 40 degrees a second. From 360, the pose s17
        // leaves, -20 is again only 20 degrees away, now in the decreasing direction.
        transform.DORotate(new Vector3(0, 0, -20), time).OnComplete(s1);
        
    }

    private void s1(){
        
        transform.DORotate (new Vector3(0,0, -40), time).OnComplete(s2);
    }
    
    private void s2(){
        transform.DORotate (new Vector3(0,0, -60), time).OnComplete(s3);
    }
    
    private void s3(){
        transform.DORotate (new Vector3(0,0, -80), time).OnComplete(s4);
    }

    private void s4(){
        transform.DORotate (new Vector3(0,0, -100), time).OnComplete(s5);
    }

    private void s5(){
        transform.DORotate (new Vector3(0,0, -120), time).OnComplete(s6);
    }

    private void s6(){
        transform.DORotate (new Vector3(0,0, -140), time).OnComplete(s7);
    }

    private void s7(){
        transform.DORotate (new Vector3(0,0, -160), time).OnComplete(s8);
    }

    private void s8(){
        transform.DORotate (new Vector3(0,0, -180), time).OnComplete(s_8);
    }

    private void s_8(){
        // Covers the 180 degrees back to 0 in time*2 = 1 s, which is 180 degrees a second, far
        // faster than the 40 a second of the single steps.
        transform.DORotate (new Vector3(0,0, 0), time*2).OnComplete(up_20);
    }

    // From 0 the steps go up by 20 degrees again, to 180 and on into s9.
    private void up_20(){
        transform.DORotate (new Vector3(0,0, 20), time).OnComplete(up_40);
    }

    private void up_40(){
        transform.DORotate (new Vector3(0,0, 40), time).OnComplete(up_60);
    }

    private void up_60(){
        transform.DORotate (new Vector3(0,0, 60), time).OnComplete(up_80);
    }

    private void up_80(){
        transform.DORotate (new Vector3(0,0, 80), time).OnComplete(up_100);
    }

    private void up_100(){
        transform.DORotate (new Vector3(0,0, 100), time).OnComplete(up_120);
    }

    private void up_120(){
        transform.DORotate (new Vector3(0,0, 120), time).OnComplete(up_140);
    }

    private void up_140(){
        transform.DORotate (new Vector3(0,0, 140), time).OnComplete(up_160);
    }

    private void up_160(){
        transform.DORotate (new Vector3(0,0, 160), time).OnComplete(up_180);
    }

    private void up_180(){
        transform.DORotate (new Vector3(0,0, 180), time).OnComplete(s9);
    }

    /// <summary>
    /// Targets past 180 keep the rise going: 200 is the same pose as -160, and the default mode
    /// still takes the 20-degree shortest way from 180.
    /// </summary>
    private void s9(){
        transform.DORotate (new Vector3(0,0, 200), time).OnComplete(s10);
    }

    private void s10(){
        transform.DORotate (new Vector3(0,0, 220), time).OnComplete(s11);
    }

    private void s11(){
        transform.DORotate (new Vector3(0,0, 240), time).OnComplete(s12);
    }

    private void s12(){
        transform.DORotate (new Vector3(0,0, 260), time).OnComplete(s13);
    }

    private void s13(){
        transform.DORotate (new Vector3(0,0, 280), time).OnComplete(s14);
    }

    private void s14(){
        transform.DORotate (new Vector3(0,0, 300), time).OnComplete(s15);
    }

    private void s15(){
        transform.DORotate (new Vector3(0,0, 320), time).OnComplete(s16);
    }

    private void s16(){
        transform.DORotate (new Vector3(0,0, 340), time).OnComplete(s17);
    }

    private void s17(){
        // 360 is the pose of 0, closing a lap of 27 steps of 0.5 s plus the 1 s return, 14.5 s in
        // all.
        transform.DORotate (new Vector3(0,0, 360), time).OnComplete(start_roate);
    }



}
