/*
 * Keeps this object turning about z through a repeating chain of DOTween steps, where each
 * finished tween starts the next one and s10 returns to start_roate. Update mirrors the rotate
 * flag of a ballcontrol on the same object into is_roate, then plays or pauses every tween on the
 * transform to match. Once that component appears, Update hands it the knife limit.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball25 : MonoBehaviour
{
    private int knife_num;
    public int max_knife;

    private bool is_set;
    private bool is_stop;
    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1;

    //特制，小球旋转的时间
    private float time = 0.3f;
    // Use this for initialization
    void Start()
    {
        start_roate();
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<ballcontrol>() != null)
        {
            is_roate = gameObject.GetComponent<ballcontrol>().get_roate();
        }
        // The limit is set a single time: is_set stays true afterwards, and a max_knife left at 0
        // becomes 15.
        if (!is_set && gameObject.GetComponent<ballcontrol>() != null)
        {
            if (max_knife != 0)
            {
                is_set = true;
                gameObject.GetComponent<ballcontrol>().set_max_knife(max_knife);
            }
            else
            {
                is_set = true;
                gameObject.GetComponent<ballcontrol>().set_max_knife(15);
            }
        }
        update_state();
        // DOPause stops the running step midway, and the following step cannot begin until this
        // step completes, so the loop holds until the flag is true again.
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
        if (!is_stop)
        {
            is_stop = true;

            transform.DOPause();
        }
    }


    //Roate 变化旋转方向
    //Start 

    public void start_roate()
    {
        // Steps last time, 2 × time or 4 × time, giving 23 × 0.3 = 6.9 s per loop. The two
        // WorldAxisAdd steps add to the angle, taking it from 45 to 0 and then to 90, while the
        // Fast steps turn to an absolute z angle such as -90 or 225.
        transform.DORotate(new Vector3(0, 0, 45), time, RotateMode.Fast).onComplete = s1;
    }
    public void s1()
    {
        transform.DORotate(new Vector3(0, 0, -45), time, RotateMode.WorldAxisAdd).onComplete = s2;
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 90), time * 2, RotateMode.WorldAxisAdd).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, -90), time * 4, RotateMode.Fast).onComplete = s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 0), time * 4, RotateMode.Fast).onComplete = s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete = s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 225), time * 2, RotateMode.Fast).onComplete = s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete = s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 135), time * 2, RotateMode.Fast).onComplete = s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete = s10;
    }
    void s10()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = start_roate;
    }
    //特制结束


    void update_state()
    {

    }
}
