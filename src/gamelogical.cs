/*
 * Tracks knife counts for a level: reset(max) sets the remaining count to max and clears the
 * entered count, send_one decrements remaining, and the static enter_one increments entered.
 */
using UnityEngine;


//游戏状态机
public class gamelogical : MonoBehaviour 
{
    private int state;
    const int state_init = 0;
    const int state_init_finish = 1;
    const int state_gaming = 2;
    const int state_level_win = 3;
    const int state_level_fail = 4;



    /// <summary>
    /// Static, so the count is shared by every gamelogical instance.
    /// </summary>
    private static int current_knife;


    private int max_knife = 0;

    private static int enter_knife = 0;

    public static bool is_free_all = false;
	public void send_one()
	{
        current_knife--;
	}

    public static void enter_one()
    {
        enter_knife++;
    }
	public void reset(int max)
	{
        max_knife = max;
        current_knife = max_knife;
        enter_knife = 0;
	}

	// Use this for initialization
	void Start () 
    {
       
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
