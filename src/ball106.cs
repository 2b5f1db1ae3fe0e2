/*
 * Spins this object about z while a ballcontrol on the same object reports rotation on. With no
 * ballcontrol, is_roate stays false and the object stays still.
 */
using UnityEngine;

public class ball106 : MonoBehaviour
{
    bool is_roate;
    int knife_num;
    public int max_knife;
    bool is_set;

    float angle=2.5f;
    float speed=1f;
	// Use this for initialization
	void Start ()
	{

	    
	  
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
            // An inspector value of zero falls back to 15. is_set limits this to the first frame a
            // ballcontrol exists, so the limit is sent once.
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
            // Turns 2.5 degrees each frame, not scaled by time, so 60 fps gives 150 degrees a
            // second.
            transform.Rotate(0, 0, angle * speed);
        }
    }

    void update_state()
    {

    }


    
 


}
