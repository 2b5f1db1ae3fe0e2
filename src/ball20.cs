/*
 * Runs an endless chain of DOTween rotations about the z axis on this object: each step starts the
 * next from its onComplete callback, and the last step hands back to start_roate. Each frame,
 * Update copies the rotate flag from a ballcontrol on the same object, then plays or pauses the
 * transform's tweens to match. On the first frame that component is present, Update also passes it
 * the knife limit.
 */
using UnityEngine;
using DG.Tweening;
using System;//对时间采取的操作
using System.IO;//对文件进行读写

public class ball20 : MonoBehaviour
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
        // This runs once. is_set latches on the first frame a ballcontrol is found, and a
        // max_knife of 0 sends the limit of 15 instead.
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
        // Pausing freezes the current step partway through. Because the next step is only created
        // in onComplete, the whole loop waits until play resumes.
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
        // With time at 0.3, one loop lasts 23 × 0.3 = 6.9 s. Fast steps turn to an absolute z
        // angle, while the WorldAxisAdd steps add to the current angle, so from 90 s1 reaches 30
        // and s2 brings it back to 90.
        transform.DORotate(new Vector3(0, 0, 90), time, RotateMode.Fast).onComplete = s1;
    }
    public void s1()
    {
        transform.DORotate(new Vector3(0, 0, -60), time, RotateMode.WorldAxisAdd).onComplete = s2;
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 60), time * 2, RotateMode.WorldAxisAdd).onComplete = s3;
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, -180), time * 4, RotateMode.Fast).onComplete = s4;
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
        transform.DORotate(new Vector3(0, 0, 270), time * 2, RotateMode.Fast).onComplete = s7;
    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 180), time * 2, RotateMode.Fast).onComplete = s8;
    }
    void s8()
    {
        transform.DORotate(new Vector3(0, 0, 90), time * 2, RotateMode.Fast).onComplete = s9;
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
