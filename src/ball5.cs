/*
 * Spins the object about z by angle times speed, -2.5 degrees per frame, while the rotate flag
 * read from ballcontrol is true, and leaves it still otherwise. No tweens are started here, so
 * start_roate does nothing. Once a ballcontrol is present, it receives the knife limit a single
 * time, 15 when max_knife is 0.
 */
using UnityEngine;
using DG.Tweening;
public class ball5 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    bool is_set;
    bool is_stop;
    bool is_roate = true;
    float angle = -2.5f;
    float speed = 1.0f;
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
            // Because the step is per frame, the spin speed follows the frame rate.
            transform.Rotate(0, 0, angle * speed);
        }
        else
        {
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
    }
    void s1()
    {
    }
    void update_state()
    {

    }
}
