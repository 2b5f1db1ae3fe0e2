/*
 * Checks game rules by driving gamemgr and the target directly. ball_at raises the level counter
 * with add_level and then sends next_level under a chosen seed, so a drawn target is repeatable
 * and its name can be read from current_ball. seed_drawing searches for a seed whose first draw is
 * a given value. The tests cover which target each level gets, including the wrap after 80, the
 * motion of tweened targets, knife counts, hit sounds by style, the gift draw, the icon cap and
 * which knives are open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class rules_tests
{
    // Moves the game to the level through gamemgr's own next_level, with the draw fixed by seed.
    static string ball_at(gamemgr manager, int level, int seed)
    {
        while (manager.get_level() < level - 1) manager.add_level();
        // Seeding after the add_level calls and just before next_level makes the draw inside
        // next_level start from this seed. The loop above only moves forward: from level 41,
        // asking for 81 adds up to 80, and next_level then wraps to 1.
        Random.InitState(seed);
        manager.gameObject.SendMessage("next_level");
        return manager.current_ball.name;
    }

    // A seed whose first draw of 0 to 7 is the given one.
    static int seed_drawing(int first)
    {
        // Range with int bounds excludes the top, so draws run from 0 to 7; seeds 0 to 999 are
        // tried in order, and First throws if none of them gives the value.
        return Enumerable.Range(0, 1000).First(s =>
        {
            Random.InitState(s);
            return Random.Range(0, 8) == first;
        });
    }

    [Fact]
    public void levels_map_to_fixed_or_drawn_targets_and_wrap_after_80()
    {
        gamemgr manager = world.start_game();
        Assert.Equal("ball102", ball_at(manager, 2, 1));
        Assert.Contains(ball_at(manager, 3, 1), new[] { "ball103", "ball203", "ball303" });
        // The first draw picks among a level's targets: at level 13, draw 3 gives ball18 while
        // draw 0 gives ball3, as the tween test uses.
        Assert.Equal("ball105", ball_at(manager, 10, seed_drawing(0)));
        Assert.Equal("ball18", ball_at(manager, 13, seed_drawing(3)));
        Assert.Equal("ball40", ball_at(manager, 40, 1));
        Assert.Contains(ball_at(manager, 41, 1), new[] { "ball101", "ball201" });
        Assert.Equal(41, manager.get_level());
        // After 80, next_level returns to level 1, drawing from the same pair as level 41.
        Assert.Contains(ball_at(manager, 81, 1), new[] { "ball101", "ball201" });
        Assert.Equal(1, manager.get_level());
    }

    /// <summary>
    /// Distance of an euler z in 0 to 360 from 0 on either side; for example, 359.5 gives 0.5 and
    /// 10 gives 10.
    /// </summary>
    static float off_zero(float angle) { return System.Math.Min(angle, 360 - angle); }

    [Fact]
    public void a_tween_target_runs_its_steps_back_to_its_start_and_holds_while_stopped()
    {
        gamemgr manager = world.start_game();
        Assert.Equal("ball3", ball_at(manager, 13, seed_drawing(0)));
        Host.run(2.9f);
        // ball3 stands within 1.5 degrees of 180 at 2.9 s; off_zero is used below because a return
        // to 0 may read just under 360.
        Assert.Equal(180, world.ball.rotation.eulerAngles.z, 1.5f);
        Host.run(5.9f);
        bool back = false;
        for (int i = 0; i < 30 && !back; i++)
        {
            Host.step();
            back = off_zero(world.ball.rotation.eulerAngles.z) < 0.01f;
        }
        Assert.True(back);
        // The angle is taken 0.1 s after stopping and must be the same 0.5 s later; after restart
        // it moves again within 0.1 s.
        world.ball.GetComponent<ballcontrol>().stop_roate();
        Host.run(0.1f);
        float angle = world.ball.rotation.eulerAngles.z;
        Host.run(0.5f);
        Assert.Equal(angle, world.ball.rotation.eulerAngles.z);
        world.ball.GetComponent<ballcontrol>().restart_roate();
        Host.run(0.1f);
        Assert.NotEqual(angle, world.ball.rotation.eulerAngles.z);

        // Back at 0 after its turn to -180, ball17 steps up by 20 degrees.
        Assert.Equal("ball17", ball_at(manager, 17, seed_drawing(3)));
        Host.run(5f);
        // The 60-frame loop waits for the return to 0, so the 0.5 s that follows is measured from
        // the start of the next step.
        for (int i = 0; i < 60 && off_zero(world.ball.rotation.eulerAngles.z) > 0.01f; i++) Host.step();
        Host.run(0.5f);
        Assert.Equal(20, world.ball.rotation.eulerAngles.z, 1f);
    }

    [Fact]
    public void levels_8_to_14_take_five_knives_fewer()
    {
        gamemgr manager = world.start_game();
        ball_at(manager, 8, 1);
        world.run("wait 0.5");
        // Level 8 shows 10 icons and level 15 is back to 15; the 0.5 s wait lets the icon row
        // refresh after next_level.
        Assert.Equal(10, world.children("little_knife"));
        ball_at(manager, 15, 1);
        world.run("wait 0.5");
        Assert.Equal(15, world.children("little_knife"));
    }

    [Fact]
    public void hit_sound_follows_the_target_style_and_other_styles_sound_like_wood()
    {
        world.start_game();
        // Only the current target's style is changed; metal plays t3 in place of ball_hit, and
        // style_other falls back to ball_hit.
        world.ball.GetComponent<ballcontrol>().ball_style = ballcontrol.style_metal;
        world.throw_knife();
        Assert.Contains("sound t3", world.printed);
        Assert.DoesNotContain("sound ball_hit", world.printed);
        world.ball.GetComponent<ballcontrol>().ball_style = ballcontrol.style_other;
        world.throw_knife();
        Assert.Contains("sound ball_hit", world.printed);
    }

    [Fact]
    public void gift_draw_offers_an_unopened_knife_and_is_skipped_when_all_are_open()
    {
        gamemgr manager = world.start_game();
        // With knife 1 open from the start and 2 to 48 opened here except 17, knife 17 is the only
        // closed one, so the draw must offer it whatever the seed.
        for (int id = 2; id <= 48; id++)
            if (id != 17) btn_msg.set_open(id);
        manager.gameObject.SendMessage("show_knife_panel");
        world.run("wait 3.6");
        Assert.True(world.shown("KG17"));
        // Escape turns the gift down: the panel goes, knife 17 stays closed, and the level still
        // moves on to 2.
        world.run("key escape", "wait 2");
        Assert.False(world.shown("KG17"));
        Assert.False(btn_msg.is_open(17));
        Assert.Equal("2", world.label("level"));

        btn_msg.set_open(17);
        // Clears the output so the gift_show check only sees the second call, where nothing is
        // left to draw; the level moves on to 3 without a panel.
        world.forget();
        manager.gameObject.SendMessage("show_knife_panel");
        world.run("wait 3.6");
        Assert.DoesNotContain("sound gift_show", world.printed);
        Assert.DoesNotContain(Host.objects, go => go.name.StartsWith("KG"));
        Assert.Equal("3", world.label("level"));
    }

    [Fact]
    public void knife_icons_stop_at_twenty()
    {
        world.start_game();
        GameObject.Find("little_knife").GetComponent<little_knife>().reset(25);
        // Asking for 25 icons leaves 20 active, the cap.
        Assert.Equal(20, world.children("little_knife"));
    }

    [Fact]
    public void knife_one_is_always_open_and_in_use_until_another_is_chosen()
    {
        world.start();
        // On a fresh menu knife 1 is in use and open, and knife 2 opens only once set_open is
        // called.
        Assert.Equal(1, btn_msg.current_use_knife);
        Assert.True(btn_msg.is_open(1));
        Assert.False(btn_msg.is_open(2));
        btn_msg.set_open(2);
        Assert.True(btn_msg.is_open(2));
    }
}
