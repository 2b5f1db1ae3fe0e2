/*
 * Plays the game scene end to end: world.start_game resets PlayerPrefs, the paid flag and the
 * random seed, then clicks through the menu into the game. Each test then types taps, waits,
 * clicks and keys through world.run. Results are read back from UILabel texts, from which named
 * objects are active, from counts of active child icons, from the printed sound, android and scene
 * lines, and from PlayerPrefs. Every test starts from its own fresh world, so no state carries
 * over between them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class game_tests
{
    [Fact]
    public void a_tap_throws_the_knife_that_sticks_scores_and_turns_with_the_target()
    {
        gamemgr manager = world.start_game();
        world.run("tap");
        // Steps one frame at a time until the knife scores, capped at 30 frames so that a knife
        // that never lands fails the next assertion instead of looping forever.
        for (int i = 0; i < 30 && manager.get_score() == 0; i++) Host.step();
        Assert.Equal(1, manager.get_score());
        Host.step();
        // Right after the hit the target sits above its rest height, and 0.3 s later it is back at
        // y 0 to three decimals, so the hit only knocks it up briefly.
        Assert.True(world.ball.position.y > 0);
        world.run("wait 0.3");
        Assert.Equal(0, world.ball.position.y, 3);
        Assert.Contains("sound ball_hit", world.printed);
        Assert.Equal("1", world.label("score_label"));
        // Level 1 shows 15 knife icons, so one thrown knife leaves 14 active, and knife_panel
        // holds just the next knife waiting.
        Assert.Equal(14, world.children("little_knife"));
        Assert.Equal(1, world.children("knife_panel"));
        // Single fails unless exactly one child hangs under the target, which is the stuck knife;
        // because it is parented there, the turning target carries it and its x changes within 0.1
        // s.
        Transform stuck = world.ball.Cast<Transform>().Single();
        float x = stuck.position.x;
        world.run("wait 0.1");
        Assert.NotEqual(x, stuck.position.x);
    }

    [Fact]
    public void enough_hits_break_the_target_and_the_next_level_comes_with_its_marker_and_boss_banner()
    {
        gamemgr manager = world.start_game();
        // From level 1, two add_level calls and one next_level land on level 4, so the next win
        // leads into level 5.
        manager.add_level();
        manager.add_level();
        manager.gameObject.SendMessage("next_level");
        world.run("wait 0.5");
        Assert.Equal("4", world.label("level"));
        world.win_level();
        Assert.Contains("sound last_hit", world.printed);
        Assert.True(world.shown("wood"));
        Assert.True(world.shown("ball_exp"));
        world.run("wait 1");
        Assert.True(world.shown("boss_fight"));
        Assert.Contains("sound boss_level", world.printed);
        world.run("wait 1.5");
        Assert.Equal("5", world.label("level"));
        // Counts which of ye_1 to ye_5 are active; all five are expected at level 5, and reaching
        // that level stores 5 as high_level.
        Assert.Equal(5, Enumerable.Range(1, 5).Count(i => world.shown("ye_" + i)));
        Assert.Equal(5, PlayerPrefs.GetInt("high_level"));
    }

    [Fact]
    public void a_knife_that_hits_a_knife_fails_and_the_game_over_panel_follows_no_thanks()
    {
        gamemgr manager = world.start_game();
        world.die();
        Assert.Contains("sound knife_hit", world.printed);
        Assert.Contains("sound game_fail", world.printed);
        Assert.True(world.shown("continue_free"));
        Assert.False(world.shown("continue_pay4"));
        // After the failing hit the target no longer turns and a tap throws nothing: the angle
        // stays put over 0.5 s, and the score keeps the 1 from the first knife of die.
        float angle = world.ball.rotation.eulerAngles.z;
        world.run("tap", "wait 0.5");
        Assert.Equal(angle, world.ball.rotation.eulerAngles.z);
        Assert.Equal(1, manager.get_score());
        world.run("click nothank_btn", "wait 0.5");
        Assert.Contains("android show_nothank", world.printed);
        Assert.False(world.shown("relife"));
        Assert.Equal("1", world.label("c_score"));
        Assert.Equal("1", world.label("c_level"));
        // No high_score was saved, so a final score of 1 beats it and show_new appears; the labels
        // test with a saved 50 checks the opposite case.
        Assert.True(world.shown("show_new"));
    }

    [Fact]
    public void first_death_revives_by_ad_the_second_asks_to_pay_and_the_third_ends_the_run()
    {
        world.start_game();
        world.die();
        world.run("click continue_free");
        Assert.True(world.shown("tips"));
        world.run("click tips", "wait 0.5");
        Assert.Contains("android show_relife", world.printed);
        Assert.False(world.shown("relife"));
        // The count after the revive is one below level 1's 15, matching the one knife that stuck
        // before the failing throw.
        Assert.Equal(14, world.children("little_knife"));
        float angle = world.ball.rotation.eulerAngles.z;
        world.run("wait 0.1");
        Assert.NotEqual(angle, world.ball.rotation.eulerAngles.z);

        world.die();
        // On the second death only the paid continue is offered; with the paid flag false, the
        // click prints pay4 unpaid and the panel stays.
        Assert.True(world.shown("continue_pay4"));
        Assert.False(world.shown("continue_free"));
        world.run("click continue_pay4", "wait 0.5");
        Assert.Contains("android pay4 unpaid", world.printed);
        Assert.True(world.shown("relife"));
        // Setting the flag makes the same click revive, closing relife.
        com.unity3d.player.z.paid = true;
        world.run("click continue_pay4", "wait 0.5");
        Assert.False(world.shown("relife"));

        // A third death skips the continue panel and goes straight to fail_ui.
        world.die();
        Assert.True(world.shown("fail_ui"));
        Assert.False(world.shown("relife"));
    }

    [Fact]
    public void retry_restarts_at_level_one_and_main_menu_goes_back_through_loading()
    {
        gamemgr manager = world.start_game();
        manager.gameObject.SendMessage("next_level");
        world.run("wait 0.5");
        world.throw_knife();
        world.die();
        world.run("key escape", "wait 0.5");
        Assert.True(world.shown("fail_ui"));
        world.run("click retry_button", "wait 0.5");
        Assert.False(world.shown("fail_ui"));
        Assert.Equal("1", world.label("level"));
        Assert.Equal(0, manager.get_score());
        // Retry resets to level 1 with score 0 and the full 15 icons, even though the run had
        // reached level 2.
        Assert.Equal(15, world.children("little_knife"));
        world.die();
        world.run("click nothank_btn", "wait 0.5");
        // Clears the output so the IndexOf checks see only the scene loads from mainmenu;
        // otherwise the first scene menu found would be the one world.start printed, which comes
        // before any scene loading.
        world.forget();
        world.run("click mainmenu_button", "wait 0.5");
        Assert.True(world.printed.IndexOf("scene loading") < world.printed.IndexOf("scene menu"));
        Assert.True(world.shown("menu"));
        Assert.Equal(1, world.count("gamesound"));
    }

    [Fact]
    public void gift_knife_taken_after_a_win_is_open_and_in_use_from_then_on()
    {
        world.start_game();
        // a draw where the gift comes up on the fourth win
        UnityEngine.Random.InitState(2);
        for (int level = 1; level <= 3; level++)
        {
            world.win_level();
            world.run("wait 2.5");
        }
        world.win_level();
        world.run("wait 1.5");
        Assert.True(world.shown("gift_coming"));
        Assert.Contains("sound gift_show", world.printed);
        world.run("wait 2");
        GameObject panel = Host.objects.Single(go => go.name.StartsWith("KG"));
        // The panel name is KG followed by the knife id, so KG17 gives 17.
        int id = int.Parse(panel.name.Substring(2));
        world.run("click get_knife", "wait 2");
        Assert.Contains("android show_knife_gift", world.printed);
        // Taking the gift hides the panel, opens that knife, moves on to level 5 and puts knife
        // plus the id in play.
        Assert.False(world.shown(panel.name));
        Assert.True(btn_msg.is_open(id));
        Assert.Equal("5", world.label("level"));
        Assert.True(world.shown("knife" + id));
        // After leaving for the menu and starting again, the gifted knife is still the one shown,
        // so the choice outlives the scene.
        Host.load("menu");
        world.run("wait 0.5", "click close", "click start", "wait 1");
        Assert.True(world.shown("knife" + id));
    }

    [Fact]
    public void game_labels_show_apples_score_and_no_new_best_below_the_saved_one()
    {
        world.start_game(("apple", 42), ("high_score", 50));
        Assert.Equal("42", world.label("apple_label"));
        world.throw_knife();
        world.throw_knife();
        Assert.Equal("2", world.label("score_label"));
        world.die();
        world.run("click nothank_btn", "wait 0.5");
        // Two throws score 2 and the first knife of die adds one, so the final score is 3; that is
        // below the saved 50, so the best stays 50 and show_new is hidden.
        Assert.Equal("3", world.label("c_score"));
        Assert.Equal("50", world.label("high_score"));
        Assert.False(world.shown("show_new"));
    }

    [Fact]
    public void effects_go_away_after_their_time()
    {
        world.start_game();
        world.run("tap", "tap");
        // The two quick taps are the pair that die uses; exp shows up within 30 frames of them and
        // is gone 1.1 s later.
        for (int i = 0; i < 30 && !world.shown("exp"); i++) Host.step();
        Assert.True(world.shown("exp"));
        world.run("wait 1.1");
        Assert.False(world.shown("exp"));
    }
}
