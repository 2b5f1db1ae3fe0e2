/*
 * Spins the object with five relative DOTween turns chained by OnComplete, looping back to
 * start_roate. Update pauses or resumes the turns from ballcontrol's get_roate flag and hands
 * ballcontrol a knife limit on the first frame it is found.
 */
using UnityEngine;
using DG.Tweening;

public class ball19 : MonoBehaviour {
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
        
        // All five steps use LocalAxisAdd, so they add up rather than return to a fixed angle. 358
        // + 50 + 360 - 50 + 45 = 763, which is 720 plus 43, so each 7 s lap leaves the object 43
        // degrees further on.
        transform.DORotate (new Vector3(0,0, 358), 2f,RotateMode.LocalAxisAdd).OnComplete(s1);
        
    }

    private void s1(){
        // A quick 50-degree flick in 0.5 s (100 degrees a second) sits between two slower 2 s
        // turns of about 180 degrees a second.
        transform.DORotate (new Vector3(0,0, 50), 0.5f,RotateMode.LocalAxisAdd).OnComplete(s3);
    }
    
    private void s3(){
        transform.DORotate (new Vector3(0,0, 360), 2f,RotateMode.LocalAxisAdd).OnComplete(s4);
    }
    
    
    private void s4(){
        transform.DORotate (new Vector3(0,0, -50), 2f,RotateMode.LocalAxisAdd).OnComplete(s5);
    }
    
    private void s5(){
        transform.DORotate (new Vector3(0,0, 45), 0.5f,RotateMode.LocalAxisAdd).OnComplete(start_roate);
    }
    
    
    
    
}
