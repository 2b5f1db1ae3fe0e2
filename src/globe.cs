using UnityEngine;

public class globe : MonoBehaviour {

	// Use this for initialization
   

    public static void init()
    {
        // With no saved apple count, 999999999 is used as the start.
        apple_num=PlayerPrefs.GetInt("apple",999999999);
        btn_msg.init();
    }
    
    void Start()
    {
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public static int apple_num;
    /// <summary>
    /// Scene loaded by loadingscene; change it before entering the loading scene.
    /// </summary>
    public static string next_scene = "game";
   
}
