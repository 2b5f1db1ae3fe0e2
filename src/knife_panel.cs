/*
 * Holds the single knife waiting to be thrown, plus an is_emp flag that gamemgr polls. set_knife
 * fills the slot, send_knife fires the knife through myknife.mov and marks the slot empty, and
 * clean_knife or res_knife call kill_self on every myknife child.
 */
using UnityEngine;

public class knife_panel : MonoBehaviour
{
	GameObject current_knife;
	bool is_emp = true;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}


	public void set_knife (GameObject obj)
	{
		current_knife = obj;
		is_emp = false;
	}


	public void send_knife ()
	{
		if (current_knife != null) {
			


			current_knife.GetComponent<myknife> ().mov ();


			is_emp = true;
			
		}
	}

	public bool is_empty ()
	{
		return is_emp;
	}


	public void clean_knife ()
	{
		foreach (Transform child in this.transform) {
			if (child.GetComponent<myknife> () != null) {
				child.GetComponent<myknife> ().kill_self ();
				is_emp = true;
			}
		}
		
		if (current_knife != null) {
			// Destroys the waiting knife directly, whether or not it is among the children handled
			// above.
			Destroy (current_knife);
			is_emp = true;
		}
		
	}

	public void res_knife ()
	{
		foreach (Transform child in this.transform) {
			
			if (child.GetComponent<myknife> () != null) {
				child.GetComponent<myknife> ().kill_self ();
				is_emp = true;
			}
		}
		
	}
	

}
