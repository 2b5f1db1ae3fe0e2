/*
 * Turns the object with a loop of three DOTween tweens of 1.5 s each, chained by OnComplete, and
 * forwards a knife limit to ballcontrol once. Update pauses or resumes the tweens from
 * ballcontrol's get_roate flag.
 */
using UnityEngine;
using DG.Tweening;

public class ball13 : MonoBehaviour {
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
        
        // This is an absolute target, so from wherever s2 left the object it turns by the shortest
        // way back to 60 degrees.
        transform.DORotate (new Vector3(0,0, 60), time).OnComplete(s1);
        
    }

    public void s1(){
        // LocalAxisAdd turns by 180 from the current pose rather than to an angle, so 60 becomes
        // 240. s2 then adds a full 360 turn and ends at 240 again, giving 4.5 s per lap.
        transform.DORotate (new Vector3(0,0, 180), time, RotateMode.LocalAxisAdd).OnComplete(s2);
    }
    
    private void s2(){
        transform.DORotate (new Vector3(0,0, 360), time, RotateMode.LocalAxisAdd).OnComplete(start_roate);
    }


}
