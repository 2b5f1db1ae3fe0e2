/*
 * Turns this object about its local z axis in an eleven-step DOTween loop, where each tween's
 * onComplete starts the next and s11 restarts from start_roate. Update copies the rotate flag from
 * a ballcontrol into is_roate, plays or pauses the transform's tweens, and sets that component's
 * knife limit on the first frame it exists.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball33 : MonoBehaviour
{
    private int knife_num;
    public int max_knife;

    private bool is_set;
    private bool is_stop;
    private bool is_roate = true;
    private float angle = -2.5f;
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
        // Set once only. After this, is_set blocks the branch, and a max_knife of 0 sends 15.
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
        // Under LocalAxisAdd the angles are relative turns: 500, 400, 300, 200 and 100 degrees
        // forward, then after a one-second hold 400, 300, 200 and 100 back. A 15 s loop thus nets
        // +500 degrees and ends 140 degrees past where it began.
        transform.DORotate(new Vector3(0, 0, 500), 3, RotateMode.LocalAxisAdd).onComplete = s1;
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, 400), 0.5f, RotateMode.LocalAxisAdd).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 300), 0.5f, RotateMode.LocalAxisAdd).onComplete = s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 200), 1, RotateMode.LocalAxisAdd).onComplete = s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 100), 3, RotateMode.LocalAxisAdd).onComplete = s6;
    }
    void s6()
    {
        // Adding 0 over 1 s makes a still pause between the forward and backward runs.
        transform.DORotate(new Vector3(0, 0, 0), 1, RotateMode.LocalAxisAdd).onComplete = s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, -400), 0.5f, RotateMode.LocalAxisAdd).onComplete = s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, -300), 0.5f, RotateMode.LocalAxisAdd).onComplete = s9;
    }
    void s9()
    {
        transform.DORotate(new Vector3(0, 0, -200), 1, RotateMode.LocalAxisAdd).onComplete = s10;
    }
    void s10()
    {
        transform.DORotate(new Vector3(0, 0, -100), 3, RotateMode.LocalAxisAdd).onComplete = s11;
    }
    void s11()
    {
        // Another one-second hold before start_roate begins the next loop.
        transform.DORotate(new Vector3(0, 0, 0), 1, RotateMode.LocalAxisAdd).onComplete = start_roate;
    }
    //特制结束


    void update_state()
    {

    }
}
