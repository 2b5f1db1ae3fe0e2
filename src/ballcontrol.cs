/*
 * Controls one target ball that knives stick into. Each non-static knife that collides is counted,
 * plays a hit sound chosen by ball_style, is parented to the ball and starts a shake on the parent
 * ball_panel, while Update reports the count and the ball's rotation every frame. When the count
 * reaches max_knife the ball wins: knives are released on the next frame, effects are spawned from
 * SmartPool, the ball tweens to zero scale and gamemgr is told. The parent object must carry a
 * ball_panel, which Start and the collision path use without a null check.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ballcontrol : MonoBehaviour 
{
    public float max_time;
    private float current_time;

    public int ball_index;
    private int knife_num = 0;

    bool is_roate;
    bool is_win;

    private float angle = 2.5f;

    /// <summary>
    /// Limit used until set_max_knife replaces it.
    /// </summary>
    private int max_knife = 15;

	public int ball_style;

    /// <summary>
    /// Style ids compared with ball_style in play_sound and game_win.
    /// </summary>
    public const int style_wood = 0;
    public const int style_stone = 1;
    public const int style_fruit = 2;
    public const int style_metal = 3;
    public const int style_maoxian = 4;
    public const int style_guangdie = 5;
    public const int style_luntai = 6;
    public const int style_candy = 7;
    public const int style_fantuan = 8;
    public const int style_diamond = 9;
    public const int style_nainao = 10;
    public const int style_other = 11;

    // Use this for initialization
    void Start () 
    {
        // An unset max_time of 0 falls back to 5.
        if (max_time == 0)
        {
            max_time = 5;
        }
        is_roate = true;
        
        // Needs a UI2DSprite on this object, and its color is passed up to the parent panel.
        Color set_color = GetComponent<UI2DSprite>().color;

        this.gameObject.transform.parent.GetComponent<ball_panel>().set_color(set_color);
    }
    

    /// <summary>
    /// For levels 8 to 14 the limit drops by 5 when it exceeds 5, so num 12 gives 7 while num 5
    /// stays 5. A limit of 0 or less is not sent to gamemgr, so only positive limits reach it.
    /// </summary>
    public void set_max_knife(int num)
    {
        max_knife = num;
        int level = GameObject.Find("gamemgr").GetComponent<gamemgr>().get_level();
        if (level == 8 || level == 9 || level == 11
            || level == 12 || level == 13 || level == 14
            || level == 10)
        {
            if(max_knife > 5)
            {
                max_knife = num - 5;
            }
            
                

        }

        if (max_knife > 0)
            GameObject.Find("gamemgr").GetComponent<gamemgr>().set_max_knife(max_knife);
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Pushes the current hit count and limit to gamemgr every frame, not only when a knife
        // lands.
        GameObject.Find("gamemgr").GetComponent<gamemgr>().set_knife_on_ball(knife_num,max_knife);

        set_angle();
	}

    private void set_angle()
    {
        if (this.gameObject.transform.parent.GetComponent<ball_panel>() !=null)
            this.gameObject.transform.parent.GetComponent<ball_panel>().set_angle(transform.localRotation);
    }

    public bool get_roate()
    {
        return is_roate;
    }

    /// <summary>
    /// Only objects whose name contains "knife", that have a myknife and whose is_static is false
    /// are handled. After the win, arriving knives are stopped and attached without being counted,
    /// scored or shaking the panel.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.name.Contains("knife"))
        {
            if (coll.gameObject.GetComponent<myknife>() != null)
            {
                if (coll.gameObject.GetComponent<myknife>().is_static == false)
                {
                    if (is_win)
                    {
                        coll.gameObject.GetComponent<myknife>().stop();

                        coll.gameObject.GetComponent<myknife>().add_mass();
                        coll.gameObject.transform.parent = this.gameObject.transform;
                    }
                    else
                    {
                        coll.gameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);
                        // With max_knife 7, the seventh counted hit makes knife_num 7, which
                        // triggers the win, and that winning hit still adds score below.
                        knife_num++;
                        play_sound();

                        if (!is_win && knife_num >= max_knife)
                        {
                            GameObject.Find("gamesound").GetComponent<gamesound>().play_last_hit();
                            // game_win runs before is_win is set and before this knife is
                            // parented; because free_child_knife waits a frame, this knife is
                            // already a child by then and is released too.
                            this.game_win();
                            is_win = true;

                        }
                        GameObject.Find("gamemgr").GetComponent<gamemgr>().add_score();

                    

                        coll.gameObject.GetComponent<myknife>().stop();

                        coll.gameObject.GetComponent<myknife>().add_mass();
                        // Parenting to the ball makes the stuck knife follow the ball's transform
                        // from now on.
                        coll.gameObject.transform.parent = this.gameObject.transform;

                        this.gameObject.transform.parent.GetComponent<ball_panel>().start_shake(this.gameObject);
                    }
                }
            }
        }
    }

	private void play_sound()
	{
		// Wood, style_other and any value outside 0 to 10 all use the default play_ball_hit.
		switch (ball_style)
		{
		    case ballcontrol.style_wood:
			GameObject.Find("gamesound").GetComponent<gamesound>().play_ball_hit();
			break;
			
		    case ballcontrol.style_stone:
			GameObject.Find("gamesound").GetComponent<gamesound>().pt1();
			break;
			
		    case ballcontrol.style_fruit:
			GameObject.Find("gamesound").GetComponent<gamesound>().pt2();
			break;
			
		    case ballcontrol.style_metal:
			GameObject.Find("gamesound").GetComponent<gamesound>().pt3();
			break;
			
		    case ballcontrol.style_maoxian:
			// maoxian
			GameObject.Find("gamesound").GetComponent<gamesound>().pt4();
			break;
			
		    case ballcontrol.style_guangdie:
			// guangdie
			GameObject.Find("gamesound").GetComponent<gamesound>().pt5();
			break;
			
		    case ballcontrol.style_luntai:  // luntai
			GameObject.Find("gamesound").GetComponent<gamesound>().pt6();
			break;
			
		    case ballcontrol.style_candy:  // candy
			GameObject.Find("gamesound").GetComponent<gamesound>().pt7();
			break;
			
		    case ballcontrol.style_fantuan:  // fan
			GameObject.Find("gamesound").GetComponent<gamesound>().pt8();
			break;
			
		    case ballcontrol.style_diamond:  // diamond
			GameObject.Find("gamesound").GetComponent<gamesound>().pt9();
			break;
			
		    case ballcontrol.style_nainao:  // nainao
			GameObject.Find("gamesound").GetComponent<gamesound>().pt10();
			break;
			
		    default:
			GameObject.Find("gamesound").GetComponent<gamesound>().play_ball_hit();
			break;
		}
	}

    private void game_win()
    {
        free_all_knife();
        // Only wood spawns a break effect, while every style gets the ball_exp effect, the panel's
        // is_break flag and the gamemgr win call.
        switch (ball_style)
        {
            case ballcontrol.style_wood:
                create_wood_break();
                break;

            default:
               
                break;

        }

        create_ball_exp();
        free_fruit();
       
        GameObject.Find("gamemgr").GetComponent<gamemgr>().game_win();
	}

    private void free_fruit()
    {
        if (this.gameObject.transform.parent.GetComponent<ball_panel>() != null)
        {
            this.gameObject.transform.parent.GetComponent<ball_panel>().is_break = true;
        }
        
    }

    private void create_ball_exp()
    {
        // SmartPool.Spawn may return null, in which case no effect is placed.
        GameObject ball_exp = SmartPool.Spawn("ball_exp");

        if (ball_exp != null)
        {

            ball_exp.transform.localScale = new Vector3(0.002758621f, 0.002758621f, 0.002758621f);
            ball_exp.transform.position = this.gameObject.transform.position;
        }
    }

    private void create_wood_break()
    {
        GameObject ball_exp = SmartPool.Spawn("wood");

        if (ball_exp != null)
        {
            ball_exp.transform.localScale = new Vector3(0.002758621f, 0.002758621f, 0.002758621f);
            ball_exp.transform.position = this.gameObject.transform.position;
        }
    }

    /// <summary>
    /// is_roate is only read back through get_roate in this class.
    /// </summary>
    public void stop_roate()
    {
        is_roate = false;
    }

    public void restart_roate()
    {
        is_roate = true;
    }

    /// <summary>
    /// The first yield delays the sweeps to the next frame, after the collision callback that
    /// started it has finished. Each sweep calls free_self on every child that has a myknife.
    /// </summary>
    IEnumerator free_child_knife()
    {
        yield return null;

        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }

        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }

        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }

        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }

        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }

        yield return null;
    }

    private void free_all_knife()
    {
        StartCoroutine(free_child_knife());

        if (this.gameObject.transform.parent.GetComponent<ball_panel>() != null)
        {
            this.gameObject.transform.parent.GetComponent<ball_panel>().free_knife();
        }

        // The shrink starts 0.01 s later, after the knife release has been started.
        Invoke("hide", 0.01f);

        
    }

    private void hide()
    {
        // DOTween scales the ball down to zero over 0.2 s.
        transform.DOScale(Vector3.zero, 0.2f);
    }

    public void free_all()
    {

    }
}
