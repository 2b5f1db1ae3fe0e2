/*
 * Swings the object out from 0 and back with a reach that grows each time, first to 20, 60, 100,
 * 140 and 180, then to -20, -60, -100 and -140. The steps are DOTween rotations, each started by
 * the previous step's completion callback, and the last step restarts start_roate. Each outward
 * move takes twice as long as the return. Update plays or pauses the chain to follow ballcontrol's
 * rotate flag. It also passes ballcontrol the knife limit once, 15 when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball7 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
    /// <summary>
    /// Outward moves last 2 × time = 1.0 s and returns last 0.5 s. Nine out-and-back pairs at 1.5 s
    /// each make 13.5 s per loop.
    /// </summary>
    float time = 0.5f;
    // Use this for initialization
    void Start()
    {
        start_roate();
    }

    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.GetComponent<ballcontrol>() != null)
        {
            is_roate = this.gameObject.GetComponent<ballcontrol>().get_roate();
        }
        // is_set keeps this to a single call, and it waits until a ballcontrol is present.
        if (is_set == false && this.gameObject.GetComponent<ballcontrol>() != null)
        {
            if (max_knife != 0)
            {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol>().set_max_knife(max_knife);
            }
            else
            {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol>().set_max_knife(15);
            }
        }


        update_state();
        if (is_roate)
        {
            // Called each frame while the flag is true, so a tween paused earlier resumes.
            transform.DOPlay();

        }
        else
        {

            transform.DOPause();
        }
    }
    void stop()
    {
        if (is_stop == false)
        {
            is_stop = true;
            transform.DOPause();
        }
    }
    public void start_roate()
    {
        transform.DORotate(new Vector3(0, 0, 20), time*2, RotateMode.Fast).onComplete += s1;
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s2;
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 60), time*2, RotateMode.Fast).onComplete += s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s4;
    }
    void s4()
    {
        // Each pair reaches 40 degrees further than the last: 20, 60, 100, 140, 180.
        transform.DORotate(new Vector3(0, 0, 100), time * 2, RotateMode.Fast).onComplete += s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 140), time * 2, RotateMode.Fast).onComplete += s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete += s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s10;
    }
    void s10()
    {
        // From here the swings mirror the first half on the negative side: -20, -60, -100, -140.
        transform.DORotate(new Vector3(0, 0, -20), time * 2, RotateMode.Fast).onComplete += s11;
    }
    void s11()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s12;
    }
    void s12()
    {
        transform.DORotate(new Vector3(0, 0, -60), time * 2, RotateMode.Fast).onComplete += s13;
    }
    void s13()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s14;
    }
    void s14()
    {
        transform.DORotate(new Vector3(0, 0, -100), time * 2, RotateMode.Fast).onComplete += s15;
    }
    void s15()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s16;
    }
    void s16()
    {
        transform.DORotate(new Vector3(0, 0, -140), time * 2, RotateMode.Fast).onComplete += s17;
    }
    void s17()
    {
        // Final return to 0. Its completion restarts the loop at the 20-degree swing.
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += start_roate;
    }
    void update_state()
    {

    }
}
