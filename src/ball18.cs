/*
 * Loops the object through four DOTween rotations chained by OnComplete, pausing or resuming them
 * from ballcontrol's get_roate flag. It also sends ballcontrol a knife limit once, which is 15
 * when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;

public class ball18 : MonoBehaviour {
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
        
        // The absolute target 270, the same pose as -90, is reached in 1 s by the shortest way. s4
        // ends on this same pose, so on later laps this step has little or no turn to make.
        transform.DORotate (new Vector3(0,0, 270), 1f).OnComplete(s1);
        
    }

    private void s1(){
        // Adding 0 degrees moves nothing, so this 0.5 s tween acts as a hold before s3.
        transform.DORotate (new Vector3(0,0, 0), 0.5f,RotateMode.LocalAxisAdd).OnComplete(s3);
    }
    
    private void s3(){
        // s3 adds a full turn and s4 takes it back, 2 s each, in opposite directions.
        transform.DORotate (new Vector3(0,0, 360), 2f,RotateMode.LocalAxisAdd).OnComplete(s4);
    }
    
    private void s4(){
        transform.DORotate (new Vector3(0,0, -360), 2f,RotateMode.LocalAxisAdd).OnComplete(start_roate);
    }
    
}
