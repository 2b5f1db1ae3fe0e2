/*
 * Rocks this object about z through a four-step DOTween chain (to 180, 0, -180 and 0 over 3, 2, 3
 * and 1 s, so 9 s per loop), with each step starting the next when it completes. Update mirrors a
 * ballcontrol's rotate flag into is_roate, plays or pauses the transform's tweens, and hands on
 * the knife limit once.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball3 : MonoBehaviour
{
    private int knife_num;
    public int max_knife;

    private bool is_set;
    private bool is_stop;
    private bool is_roate = true;
    private float angle = 2.5f;
    private float speed = 1;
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
        // Each step checks is_roate before making the next tween. If the flag is false when a step
        // ends, no new tween is made and nothing here starts the chain again, so a later DOPlay
        // has nothing to resume.
        if (is_roate)
        {
            transform.DORotate(new Vector3(0, 0, 180), 3f, RotateMode.Fast).onComplete = s1;
        }
    }
    void s1()
    {
        if (is_roate)
        {
            transform.DORotate(new Vector3(0, 0, 0), 2f, RotateMode.Fast).onComplete = s2;
        }
    }
    void s2()
    {
        if (is_roate)
        {
            transform.DORotate(new Vector3(0, 0, -180), 3f, RotateMode.Fast).onComplete = s3;
        }
    }
    void s3()
    {
        if (is_roate)
        {
            transform.DORotate(new Vector3(0, 0, 0), 1f, RotateMode.Fast).onComplete = start_roate;
        }
    }
    //特制结束


    void update_state()
    {

    }
}
