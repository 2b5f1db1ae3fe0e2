/*
 * Spins this object around its Z axis by angle × speed each frame while a ballcontrol on the same
 * object reports rotation. On the first frame a ballcontrol is present, it hands that ballcontrol
 * a knife count: max_knife, or 15 when max_knife is zero.
 */
using UnityEngine;

public class ball1 : MonoBehaviour
{
	bool is_roate;
	int knife_num = 0;
	float angle = 2.5f;
	float speed = 1f;
	public int max_knife;
	bool is_set;

	void Start ()
	{
	
	}

	
	void Update ()
	{
		if (this.gameObject.GetComponent<ballcontrol> () != null) {
			is_roate = this.gameObject.GetComponent<ballcontrol> ().get_roate ();
		}

		if (!is_set) {
			if (this.gameObject.GetComponent<ballcontrol> () != null) {
				if (max_knife != 0) {
					is_set = true;
					this.gameObject.GetComponent<ballcontrol> ().set_max_knife (max_knife);
				} else {
					is_set = true;
					this.gameObject.GetComponent<ballcontrol> ().set_max_knife (15);
				}
			}
		}

		update_state ();
		if (is_roate) {

			transform.Rotate (0, 0, angle * speed);
		}
	}

	void update_state ()
	{
	}
}
