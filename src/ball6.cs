/*
 * Turns the object round in 20-degree steps of time each, using a chain of DOTween rotations. Each
 * step is started from the previous step's completion callback. The chain runs 18 steps from 20 to
 * 360. Since 360 and 20 are 20 degrees apart, start_roate continues in the same direction, giving
 * one full turn every 9 s. Update plays or pauses the chain to match ballcontrol's rotate flag. It
 * also passes ballcontrol the knife limit once, 15 when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball6 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
    /// <summary>
    /// Length of each 20-degree step. 18 × 0.5 s = 9 s per turn, and halving this doubles the spin
    /// rate.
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
        // is_set keeps this to one call, made once ballcontrol exists.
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
            transform.DOPlay();

        }
        else
        {

            // Pausing holds the current step. The next step only begins when this one completes,
            // so the turn stops where it is.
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
        // RotateMode.Fast takes the shorter way to the absolute target angle, so each step must
        // stay under 180 degrees to keep turning the same way. At 20 degrees, every step moves
        // forward.
        transform.DORotate(new Vector3(0, 0, 20), time, RotateMode.Fast).onComplete += s1;
    }
   void s1()
    {
        transform.DORotate(new Vector3(0, 0, 40), time, RotateMode.Fast).onComplete += s2;
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 60), time, RotateMode.Fast).onComplete += s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 80), time, RotateMode.Fast).onComplete += s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 100), time, RotateMode.Fast).onComplete += s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 120), time, RotateMode.Fast).onComplete += s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 140), time, RotateMode.Fast).onComplete += s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 160), time, RotateMode.Fast).onComplete += s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 180), time, RotateMode.Fast).onComplete += s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 200), time, RotateMode.Fast).onComplete += s10;
    }
    void s10()
    {
        transform.DORotate(new Vector3(0, 0, 220), time, RotateMode.Fast).onComplete += s11;
    }
    void s11()
    {
        transform.DORotate(new Vector3(0, 0, 240), time, RotateMode.Fast).onComplete += s12;
    }
    void s12()
    {
        transform.DORotate(new Vector3(0, 0, 260), time, RotateMode.Fast).onComplete += s13;
    }
    void s13()
    {
        transform.DORotate(new Vector3(0, 0, 280), time, RotateMode.Fast).onComplete += s14;
    }
    void s14()
    {
        transform.DORotate(new Vector3(0, 0, 300), time, RotateMode.Fast).onComplete += s15;
    }
    void s15()
    {
        transform.DORotate(new Vector3(0, 0, 320), time, RotateMode.Fast).onComplete += s16;
    }
    void s16()
    {
        transform.DORotate(new Vector3(0, 0, 340), time, RotateMode.Fast).onComplete += s17;
    }
    void s17()
    {
        // 360 is the same orientation as 0, so the next start_roate to 20 is another 20-degree
        // step forward rather than a swing back.
        transform.DORotate(new Vector3(0, 0, 360), time, RotateMode.Fast).onComplete += start_roate;
    }
    void update_state()
    {

    }
}
