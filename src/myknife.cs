/*
 * Drives one thrown knife through waiting, flying and stopped states. A waiting knife has no
 * collider and registers with its knife_panel parent. mov makes it fly upward, and hitting a
 * stopped knife ends the round through gamemgr, after which the knife spins away. free_self throws
 * it off with random force and destroys it 5 s later. Static knives skip straight to stopped with
 * their collider on.
 */
using System;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

public class myknife : MonoBehaviour
{
    bool is_move;

    //0 初始化状态 1移动状态 2不移动状态
    int state;
    const int state_init = 0;
    const int state_move = 1;
    const int state_stop = 2;
    bool is_roate;
    GameObject init_parent;

    bool is_user_knife=false;

    float col_x;
    float col_y;

    float roat_angle;

    bool is_roat_self;
    public bool is_static=false;
    private void Awake()
    {
        // The real size is saved before zeroing so set_rect can restore it. A zero-size box keeps
        // a waiting knife from colliding until mov or a static Start calls set_rect.
        col_x=GetComponent<BoxCollider2D>().size.x;
        col_y=GetComponent<BoxCollider2D>().size.y;
        
        GetComponent<BoxCollider2D>().size=new Vector2(0f,0f);

        // Integer Range excludes the upper bound, so this per-frame spin, used only after
        // free_self, is a whole number from -20 to 19 degrees.
        roat_angle=UnityEngine.Random.Range(-20, 20);
    }

   


    // Use this for initialization
    void Start()
    {
        if (is_static)
        {
            this.set_rect();
            this.stop();
        }
        else
        {
            state = state_init;
            // The parent may not yet be knife_panel at Start, so this polls every 0.1 s until
            // set_to_parent registers the knife and cancels the poll.
            InvokeRepeating("set_to_parent", 0.1f, 0.1f);
            gameObject.transform.DOMove(gameObject.transform.position,0);
        }
        
        

    }

    void set_rect()
    {
        GetComponent<BoxCollider2D>().size=new Vector2(col_x,col_y);
    }

    public void set_to_parent()
    {
        if (gameObject.transform.parent.name.Equals("knife_panel"))
        {
            // Remembered so free_self can move a non-static knife back under the panel.
            init_parent=gameObject.transform.parent.gameObject;
            gameObject.transform.parent.GetComponent<knife_panel>().set_knife(gameObject);
            CancelInvoke("set_to_parent");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (is_move)
        {
            // Translate defaults to local space, so the knife moves 0.2 units a frame along its
            // own up axis, not scaled by time.
            gameObject.transform.Translate(0,0.2f,0);
        }

        if (is_roate)
        {
            
            gameObject.transform.Rotate(0,0,-30,Space.Self);
            // While is_roate is set this runs every frame, turning 30 degrees a frame and starting
            // a 3-second DOMove toward (7,-300,0). complete destroys the knife when a move
            // finishes.
            gameObject.transform.DOMove(new Vector3(7,-300,0), 3).OnComplete(complete);
        }

        if (is_roat_self)
        {
            
            gameObject.transform.Rotate(0,0,roat_angle,Space.Self);
        }
    }

    public void add_mass()
    {
        
    }

    void kill()
    {
        Destroy(gameObject);
    }

    public void kill_delay()
    {
        Invoke("kill",1f);
    }

    public void free_self()
    {
        // Start never schedules set_to_parent for static knives, so init_parent is unset and they
        // go under gamemgr instead.
        if (is_static)
        {
            gameObject.transform.parent=GameObject.Find("gamemgr").gameObject.transform;
            Invoke("kill",5f);
        }
        else
        {
            
            gameObject.transform.parent = init_parent.gameObject.transform;
            Invoke("kill",5f); 
        }
        
        GetComponent<Rigidbody2D>().mass=5f;
        GetComponent<Rigidbody2D>().gravityScale=3;
        // Integer ranges give x from -1000 to -501 and y from 500 to 999, and each sign then flips
        // with even odds.
        float x = UnityEngine.Random.Range(-1000, -500);
        var y = UnityEngine.Random.Range(500, 1000);
        is_roat_self=true;
        
        if(UnityEngine.Random.Range(0, 2)==1)
            x = -x;
        if(UnityEngine.Random.Range(0, 2)==1)
            y = -y;
        
        GetComponent<Rigidbody2D>().AddForce(new Vector3(0,1000,0));
        // Example: x=-700 and y=800, plus random additions of 150 and 50, give (-550,
        // (800+50)*1.5) = (-550, 1275).
        GetComponent<Rigidbody2D>().AddForce(new Vector3(x + UnityEngine.Random.Range(0, 200), (y + UnityEngine.Random.Range(0, 200)) * 1.5f, 0));
        // With no collider the knife falls through everything while it tumbles away.
        Destroy(GetComponent<BoxCollider2D>());
        


    }

    

    void complete()
    {
        Destroy(gameObject);
    }

    //开始移动
    public void mov()
    {
        // Acts only from state_init, so calling mov mid-flight or after stopping does nothing.
        if (state == state_init)
        {
            this.set_rect();
            state = state_move;
            is_move = true;
        }
        
    }
    //停止移动
    public void stop()
    {
        is_move = false;
        state = state_stop;
    }

    public bool is_stop()
    {
        return state == state_stop;
    }

    public bool is_stay()
    {
        return state == state_init;
    }

    /// <summary>
    /// 让刀碰击的地方停止转动
    /// </summary>
    public void stop_ball()
    {
        // Needs a parent. Whichever of ballcontrol and ball_knife the parent carries, or both, is
        // told to stop.
        if (gameObject.transform.parent.GetComponent<ballcontrol>() != null)
        {
            gameObject.transform.parent.GetComponent<ballcontrol>().stop_roate();
        }
        if (gameObject.transform.parent.GetComponent<ball_knife>() != null)
        {
            gameObject.transform.parent.GetComponent<ball_knife>().stop_roate();
        }
    }

    public void restart_ball()
    {
        if (gameObject.transform.parent.GetComponent<ballcontrol>() != null)
        {
            gameObject.transform.parent.GetComponent<ballcontrol>().restart_roate();
        }
        if (gameObject.transform.parent.GetComponent<ball_knife>() != null)
        {
            gameObject.transform.parent.GetComponent<ball_knife>().restart_roate();
        }
    }



    void OnCollisionEnter2D(Collision2D coll)
    {
        //vs knife
        if (state == state_move)
        {

            // This is a substring test on the name. If the other object has a myknife it must
            // already be stopped, so two knives still flying do not end the round.
            if (coll.gameObject.name.Contains("knife"))
            {
                if (coll.gameObject.GetComponent<myknife>() != null)
                {
                    if (!coll.gameObject.GetComponent<myknife>().is_stop())
                    {
                        return;
                    }
                }

                // Removing physics first stops further collisions from this knife during the
                // failure sequence.
                Destroy(gameObject.GetComponent<Rigidbody2D>());
                Destroy(gameObject.GetComponent<BoxCollider2D>());

                GameObject.Find("gamesound").GetComponent<gamesound>().play_knife_hit();
                create_exp(coll.transform.position);
                if (coll.gameObject.GetComponent<myknife>() != null)
                {
                    coll.gameObject.GetComponent<myknife>().stop_ball();
                    GameObject.Find("gamemgr").GetComponent<gamemgr>().set_coll_knife(coll.gameObject);

                }
                stop();
                is_roate = true;
                // gamemgr is told of the failure at once, and the fail screen follows 0.5 s later
                // while the knife spins away.
                call_fail();
                Invoke("show_fail",0.5f);
            }


        }
        else
        {

        }
    }

    void call_fail()
    {
        GameObject.Find("gamemgr").GetComponent<gamemgr>().call_fail();
    }

    void show_fail()
    {
        GameObject.Find("gamemgr").GetComponent<gamemgr>().show_fail();
    }

    void create_exp(Vector3 pois)
    {
        GameObject exp = SmartPool.Spawn("exp");
        if (exp != null)
        {
            exp.transform.localScale=new Vector3(0.002758621f,0.002758621f,0.002758621f);
            exp.transform.position = pois;
        }
        
    }




    public void kill_self()
    {
        // Returns the knife to SmartPool only while waiting or flying, and stopped knives are left
        // in place.
        if (state == state_init||state==state_move)
        {
            SmartPool.Kill(gameObject);
        }
       
    }



    
 
}
