/*
 * Spins this object about its local z axis in a five-tween DOTween loop linked by onComplete
 * callbacks. Meanwhile Update syncs the rotate flag from a ballcontrol, plays or pauses the
 * transform's tweens, and passes the knife limit once (15 when max_knife is 0).
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball32 : MonoBehaviour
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
        // LocalAxisAdd makes each angle a relative turn: 300, 330, 300, 0 and 180 degrees over 2,
        // 0.5, 0.5, 1 and 3 s. A 7 s loop therefore turns 1110 degrees, three full turns plus 30,
        // and each loop ends 30 degrees on from where it began.
        transform.DORotate(new Vector3(0, 0, 300), 2, RotateMode.LocalAxisAdd).onComplete = s1;
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, 330), 0.5f, RotateMode.LocalAxisAdd).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 300), 0.5f, RotateMode.LocalAxisAdd).onComplete = s4;
    }
    void s4()
    {
        // Adding 0 over 1 s holds the object still for that second before the next step.
        transform.DORotate(new Vector3(0, 0, 0), 1f, RotateMode.LocalAxisAdd).onComplete = s5;
    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 180), 3f, RotateMode.LocalAxisAdd).onComplete = start_roate;
    }
    //特制结束

    void update_state()
    {

    }
}
