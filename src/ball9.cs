/*
 * Loops the object through DOTween rotations toward z angles of 30, 180 and 360, taking 0.5, 1 and
 * 2 seconds. Each tween's completion starts the next, and s3 hands back to start_roate. Each frame
 * it plays or pauses this transform's tweens to match a ballcontrol on the same object, and it
 * sends that ballcontrol a knife limit once.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

public class ball9 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    /// <summary>
    /// Starts true, so with no ballcontrol the tweens keep playing.
    /// </summary>
    bool is_roate = true;
    float angle=-2.5f;
    float speed=1f;
	// Use this for initialization
	void Start ()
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
            // Zero in the inspector falls back to 15, sent on the first frame a ballcontrol
            // exists.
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
            // DOPlay and DOPause act on every tween targeting this transform, so a paused step of
            // the loop resumes where it stopped.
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

    public void start_roate()
    {

        transform.DORotate(new Vector3(0, 0, 30), 0.5f, RotateMode.Fast).OnComplete(s1);
    }

    void s1()
    {

        transform.DORotate(new Vector3(0, 0, 180), 1f, RotateMode.Fast).OnComplete(s3);
    }
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 360), 2, RotateMode.Fast).OnComplete(start_roate);
    }

    void update_state()
    {

    }


    
   
}
