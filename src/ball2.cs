/*
 * Rotates the object by a fixed amount every frame while ballcontrol's get_roate flag is true, and
 * sends ballcontrol a knife limit once.
 */
using UnityEngine;

public class ball2 : MonoBehaviour {
    /// <summary>
    /// Starts false, so nothing turns until a ballcontrol is attached and reports true.
    /// </summary>
    bool is_roate;
    private int knife_num;
    public int max_knife;
    private bool is_set;

    private float angle = 2.5f;
    private float speed = 0.8f;

    void Start () {
    }

    void Update () {
        if (this.gameObject.GetComponent<ballcontrol> () != null) {
            is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
        }

        if (!is_set && this.gameObject.GetComponent<ballcontrol> () != null) {
            if (max_knife != 0) {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol> ().set_max_knife (max_knife);
            }
            else {
                is_set = true;
                this.gameObject.GetComponent<ballcontrol> ().set_max_knife (15);
            }
        }

        update_state ();

        if (is_roate) {
            // angle * speed = 2.5 * 0.8 = 2 degrees per frame, so the turning speed follows the
            // frame rate: 120 degrees a second at 60 fps.
            this.transform.Rotate (0, 0, angle * speed);
        }
    }

    private void update_state () {

    }
}
