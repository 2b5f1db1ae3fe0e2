/*
 * Swings the object's z rotation back and forth and then through a wider arc, forever, by chaining
 * DOTween rotations. Each step's completion callback starts the next, and the last step calls
 * start_roate again. Each frame, Update copies a rotate flag from a ballcontrol component on the
 * same object and plays or pauses this transform's tweens to match. It also hands that component a
 * knife limit once. The next tween is only created when the current one completes, so pausing the
 * current tween halts the whole loop.
 */
using UnityEngine;
using DG.Tweening;
public class ball4 : MonoBehaviour
{
    int knife_num;
    public int max_knife;
    /// <summary>
    /// Set once max_knife has been passed to ballcontrol, so that call happens a single time.
    /// </summary>
    bool is_set;
    bool is_stop;
    /// <summary>
    /// Starts true, so tweens play until a ballcontrol is found that says otherwise.
    /// </summary>
    bool is_roate = true;
    float angle = 2.5f;
    float speed = 1.0f;
	// Use this for initialization
	void Start ()
    {
        start_roate();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (this.gameObject.GetComponent<ballcontrol>() != null)
        {
            is_roate = this.gameObject.GetComponent<ballcontrol>().get_roate();
        }
       // If no ballcontrol is attached yet, this check repeats every frame until one appears.
       if (is_set == false && this.gameObject.GetComponent<ballcontrol>() != null)
       {
            // A max_knife left at 0 sends 15 instead.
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
        if(is_roate)
        {
            // Runs every frame the flag is true, which resumes a tween paused on an earlier frame.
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
            // The flag makes repeated calls pause only once.
            is_stop = true;
            transform.DOPause();
            
        }
    }
    /// <summary>
    /// Rises to 45 in 0.5 s, then swings to -45 (1.0 s) and back to 45 (0.5 s) four times, 6.5 s in
    /// all.
    /// </summary>
    public void start_roate()
    {
        transform.DORotate(new Vector3(0, 0, 45), 0.5f, RotateMode.Fast).onComplete += s1; 
        
    }
    void s1()
    {
        transform.DORotate(new Vector3(0, 0, -45), 1.0f, RotateMode.Fast).onComplete += s2;
        
    }
    void s2()
    {
        transform.DORotate(new Vector3(0, 0, 45), 0.5f, RotateMode.Fast).onComplete += sb;
        
    }
    void sb()
    {
        transform.DORotate(new Vector3(0, 0, -45), 1.0f, RotateMode.Fast).onComplete += sc;
        
    }
    void sc()
    {
        transform.DORotate(new Vector3(0, 0, 45), 0.5f, RotateMode.Fast).onComplete += se;

    }
    void se()
    {
        transform.DORotate(new Vector3(0, 0, -45), 1.0f, RotateMode.Fast).onComplete += sf;

    }
    void sf()
    {
        transform.DORotate(new Vector3(0, 0, 45), 0.5f, RotateMode.Fast).onComplete += sh;

    }
    void sh()
    {
        transform.DORotate(new Vector3(0, 0, -45), 1.0f, RotateMode.Fast).onComplete += si;

    }
    void si()
    {
        transform.DORotate(new Vector3(0, 0, 45), 0.5f, RotateMode.Fast).onComplete += s3;

    }
    /// <summary>
    /// Leaves the swing: to 0 in 0.5 s, then 180 in 1.0 s, 225 and 135 in 0.5 s each, and 225 again
    /// in 1.0 s, for about 10 s per loop before start_roate restarts it.
    /// </summary>
    void s3()
    {
        transform.DORotate(new Vector3(0, 0, 0), 0.5f, RotateMode.Fast).onComplete += s4;

    }
    void s4()
    {
        transform.DORotate(new Vector3(0, 0, 180), 1.0f, RotateMode.Fast).onComplete += s5;

    }
    void s5()
    {
        transform.DORotate(new Vector3(0, 0, 225), 0.5f, RotateMode.Fast).onComplete += s6;

    }
    void s6()
    {
        transform.DORotate(new Vector3(0, 0, 135), 0.5f, RotateMode.Fast).onComplete += s7;

    }
    void s7()
    {
        transform.DORotate(new Vector3(0, 0, 225), 1.0f, RotateMode.Fast).onComplete += start_roate;

    }
    void update_state()
    {

    }
}
