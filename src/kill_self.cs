using UnityEngine;

/// <summary>
/// Destroys its object after time seconds.
/// </summary>
public class kill_self : MonoBehaviour
{

	public float time;
	// Use this for initialization
	void Start ()
	{
		Invoke ("kill", time);
	}
	
	void kill ()
	{
		// Moved away and shrunk first so it disappears on screen during the same frame.
		gameObject.transform.position = new Vector3 (-1021, -1201, -1201);
		gameObject.transform.localScale = Vector3.zero;
		Destroy (gameObject);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
