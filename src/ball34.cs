/*
 * Swings this object about z from rest at 0 degrees out to ever wider angles and back, in an
 * eighteen-step DOTween chain where each tween starts the next on completion and the last returns
 * to start_roate. Update reads the rotate flag from a ballcontrol on the same object, plays or
 * pauses the transform's tweens accordingly, and passes that component the knife limit once.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball34 : MonoBehaviour
{
    private int knife_num;
    public int max_knife;

    private bool is_set;
    private bool is_stop;
    private bool is_roate = true;
    private float angle = -2.5f;
    private float speed = 1;

    //特制
    private float time = 0.6f;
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
        // This happens only on the first frame a ballcontrol is present. is_set then stays true,
        // and a max_knife of 0 means 15 is sent.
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
        // While paused, the current swing stops where it is, and because the next swing is only
        // created on completion, the sequence resumes from that point on DOPlay.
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

    //特制部分开始

    //Roate 变化旋转方向
    //Start 

    public void start_roate()
    {
        // Fast mode turns to an absolute z angle by the shortest way. The loop swings out to 20,
        // 60, 100, 140 and 180 degrees, returning to 0 after each, then to -20, -60, -100 and
        // -140: nine swings of 1.8 s, 16.2 s per loop.
        transform.DORotate(new Vector3(0, 0, 20), time * 2, RotateMode.Fast).onComplete = s1;
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s2;
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 60), time * 2, RotateMode.Fast).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 100), time * 2, RotateMode.Fast).onComplete = s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s6;
    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 140), time * 2, RotateMode.Fast).onComplete = s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete = s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s10;
    }
    void s10()
    {
        transform.DORotate(new Vector3(0, 0, -20), time * 2, RotateMode.Fast).onComplete = s11;
    }
    void s11()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s12;
    }
    void s12()
    {
        transform.DORotate(new Vector3(0, 0, -60), time * 2, RotateMode.Fast).onComplete = s13;
    }
    void s13()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s14;
    }
    void s14()
    {
        transform.DORotate(new Vector3(0, 0, -100), time * 2, RotateMode.Fast).onComplete = s15;
    }
    void s15()
    {
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = s16;
    }
    void s16()
    {
        transform.DORotate(new Vector3(0, 0, -140), time * 2, RotateMode.Fast).onComplete = s17;
    }
    void s17()
    {
        // The last return to 0 hands back to start_roate, so the swings repeat without end.
        transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.Fast).onComplete = start_roate;
    }
    //特制结束


    void update_state()
    {

    }
}
