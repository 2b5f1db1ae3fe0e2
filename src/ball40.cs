/*
 * Drives the object's z rotation through a fixed pattern of DOTween steps, each lasting a multiple
 * of time. Each step is started from the previous step's completion callback, and the last step
 * restarts start_roate. Update turns ballcontrol's rotate flag into play or pause of this
 * transform's tweens. It also passes the knife limit to ballcontrol once, using 15 when max_knife
 * is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball40 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
    /// <summary>
    /// Base step length. Steps last 1, 2 or 4 times this, so one loop takes
    /// 0.2+0.2+0.4+0.8+0.8+5×0.4+0.2 = 4.6 s.
    /// </summary>
    float time = 0.2f;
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
        // Resumes or pauses whichever step tween is running. Because the chain only advances on
        // completion, a pause holds the pattern in place.
        if (is_roate)
        {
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
        transform.DORotate(new Vector3(0, 0, 45),time, RotateMode.Fast).onComplete +=s1;
    }
    /// <summary>
    /// WorldAxisAdd makes the angle relative. From 45, adding -45 brings z back to about 0, and
    /// s2's +90 then takes it to about 90. The Fast steps instead go to an absolute angle.
    /// </summary>
    public void s1()
    {
        transform.DORotate(new Vector3(0, 0, -45), time, RotateMode.WorldAxisAdd).onComplete += s2;

    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 90), time*2, RotateMode.WorldAxisAdd).onComplete += s3;
    }
    void s3()
    {
        // Takes 0.8 s each for the move to -90 and back to 0, the slowest steps in the loop.
        transform.DORotate(new Vector3(0, 0, -90), time*4, RotateMode.Fast).onComplete += s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 0), time*4, RotateMode.Fast).onComplete += s5;

    }
    void s5()
    {
        // Wobbles around 180: 225, 180, 135, 180 at 0.4 s each. Then s10 returns to 0 in 0.2 s.
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete += s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 225 ), time * 2, RotateMode.Fast).onComplete += s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete += s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 135), time*2, RotateMode.Fast).onComplete += s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete += s10;
    }
    void s10()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += start_roate;

    }
    void update_state()
    {

    }
}
