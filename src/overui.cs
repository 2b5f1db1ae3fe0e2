using DG.Tweening;
using UnityEngine;

public class overui : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
	}

	/// <summary>
	/// The object goes back to the pool after 0.01s, before the 0.1s shrink can finish.
	/// </summary>
	public void hide()
	{
		
		
		transform.DOScale(Vector3.zero,0.1f);
		Invoke("kill",0.01f);
	}

	void kill()
	{
		SmartPool.Kill(gameObject);
	}
}
