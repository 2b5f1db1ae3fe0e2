/*
 * Turns the object a half turn at a time with a rest between moves. It tweens to 180 in 1.5 s,
 * waits 1 s through Invoke, tweens to 360 in 1.5 s, then starts again from start_roate, about 4 s
 * per loop. Update plays or pauses this transform's tweens to match ballcontrol's rotate flag. It
 * also passes the knife limit to ballcontrol once, 15 when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball8 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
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
            // Runs each frame while the flag is true, resuming whichever half-turn tween is
            // paused.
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
        transform.DORotate(new Vector3(0, 0, 180), time, RotateMode.Fast).onComplete += s1;
    }

    void s1()
    {
        // Invoke finds s2 by name, so renaming s2 breaks the loop without a compile error. The 1 s
        // wait is not a tween, so DOPause does not hold it.
        Invoke("s2", 1.0f);
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 360), time, RotateMode.Fast).onComplete += start_roate;
    }
    void update_state()
    {

    }
}
