/*
 * Whirls this object about its local z axis through a six-step DOTween loop, each tween starting
 * the next from onComplete and the last calling start_roate again. Update copies the rotate flag
 * from a ballcontrol, plays or pauses the transform's tweens, and gives that component the knife
 * limit once.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball35 : MonoBehaviour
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
        // Under LocalAxisAdd each value is a relative turn: +1080 (three turns) over 3 s, then
        // -360, +360, -1080, +720, and finally -1080 in 0.5 s. These sum to -360, one whole turn,
        // so each 9.5 s loop ends at the angle it began.
        transform.DORotate(new Vector3(0, 0, 1080), 3, RotateMode.LocalAxisAdd).onComplete = s1;
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, -360), 1, RotateMode.LocalAxisAdd).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 360), 1, RotateMode.LocalAxisAdd).onComplete = s4;
    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, -1080), 3, RotateMode.LocalAxisAdd).onComplete = s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 720), 1, RotateMode.LocalAxisAdd).onComplete = s6;
    }
    void s6()
    {
        // This is the fastest step, 1080 degrees in half a second, before the loop restarts.
        transform.DORotate(new Vector3(0, 0, -1080), 0.5f, RotateMode.LocalAxisAdd).onComplete = start_roate;
    }
    //特制结束

    void update_state()
    {

    }
}
