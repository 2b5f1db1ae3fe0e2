/*
 * Combines a constant per-frame turn with a looping chain of DOTween rotations, each step started
 * from the previous step's completion callback. While ballcontrol's rotate flag is true, Update
 * both turns the transform and plays its tweens. When the flag is false, it pauses the tweens and
 * skips the turn. The knife limit is sent to ballcontrol once, with 15 used when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball4_simple : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
    /// <summary>
    /// Length of most steps. The two half-turn steps take twice this.
    /// </summary>
    float time = 1.5f;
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
        if (is_roate)
        {
            // angle * speed = -2.5 * 1.0, so the object turns -2.5 degrees about z each frame the
            // flag is true. This rate is per frame, not per second.
            transform.Rotate(0, 0, angle * speed);
            transform.DOPlay();

        }
        else
        {

            // Only the tweens pause here. The per-frame turn simply stops because the branch above
            // is skipped.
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
    /// <summary>
    /// The sequence is 45, 0, -45, 0 at 1.5 s each, then 180 (3 s), 0 (1.5 s), -180 (3 s), 0 (1.5
    /// s): 15 s per loop.
    /// </summary>
    public void start_roate()
    {
        transform.DORotate(new Vector3(0, 0, 45), time, RotateMode.Fast).onComplete += s1;
    }
    void s1()
    {
       
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s2;
    }

    void s2()
    {
        transform.DORotate(new Vector3(0, 0, -45), time, RotateMode.Fast).onComplete += s5;
    }

    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete += s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, -180), time * 2, RotateMode.Fast).onComplete += s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete += start_roate;
    }
    void update_state()
    {

    }
}
