/*
 * Checks the menu scene. world.start clears PlayerPrefs, writes the given ints, seeds the draw
 * with 1 and loads the menu. The tests then click buttons by name and read labels, active objects,
 * printed android and sound lines, and the prefs that the clicks write. The seven_day popup works
 * from the month, day, c_gift and rewarded prefs, and start_game goes on from the same reset into
 * the game.
 */
using System;
using UnityEngine;
using Xunit;

public class menu_tests
{
    [Fact]
    public void labels_show_saved_apples_best_level_and_best_score()
    {
        // best_level and high_level both read the high_level pref.
        world.start(("apple", 120), ("high_level", 7), ("high_score", 33));
        Assert.Equal("120", world.label("apple_num"));
        Assert.Equal("7", world.label("best_level"));
        Assert.Equal("7", world.label("high_level"));
        Assert.Equal("33", world.label("high_score"));
        Assert.Contains("android init_pay", world.printed);
        Assert.Contains("android show_start", world.printed);
    }

    [Fact]
    public void seven_day_popup_gives_the_day_reward_once_a_day()
    {
        world.start(("apple", 0));
        Assert.True(world.shown("kuang1"));
        // shown only proves that the popup is active; a positive x scale shows it is also not
        // collapsed.
        Assert.True(GameObject.Find("seven_day").transform.localScale.x > 0);
        world.run("click reward", "wait 0.5");
        Assert.Equal(50, PlayerPrefs.GetInt("apple"));
        // With c_gift unset the popup offers day 1, marked by kuang1; claiming adds 50 apples and
        // moves c_gift to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("c_gift"));
        Assert.Contains("sound add_apple", world.printed);
        Assert.False(world.shown("seven_day"));
        // Reopened the same day, day 1 shows as claimed with gou1 and reward is gone, so a second
        // claim is not possible.
        world.run("click seven", "wait 0.5");
        Assert.True(world.shown("gou1"));
        Assert.False(world.shown("reward"));
        world.run("click close", "wait 0.5");
        Assert.False(world.shown("seven_day"));
    }

    [Fact]
    public void seven_day_compares_month_and_day_and_rewards_by_day()
    {
        DateTime today = DateTime.Now;
        world.start(("month", today.Month), ("day", today.Day), ("c_gift", 3));
        // Month and day equal today, so the popup stays closed; the opened view marks day 2 with
        // gou2 and offers no kuang3 claim.
        Assert.False(world.shown("seven_day"));
        world.run("click seven", "wait 0.5");
        Assert.True(world.shown("gou2"));
        Assert.False(world.shown("kuang3"));

        // Month % 12 + 1 is always a different month (for December, 12 % 12 + 1 = 1), so the day
        // counts as new even though the day number matches.
        world.start(("month", today.Month % 12 + 1), ("day", today.Day), ("c_gift", 5), ("apple", 0));
        Assert.True(world.shown("kuang5"));
        Assert.True(world.shown("gou4"));
        Assert.False(world.shown("gou5"));
        world.run("click reward");
        Assert.Equal(150, PlayerPrefs.GetInt("apple"));
        // Claiming with c_gift 5 gives 150 apples, writes rewarded4 and moves c_gift to 6, so the
        // rewarded key is one below the c_gift it was claimed at.
        Assert.Equal(1, PlayerPrefs.GetInt("rewarded4"));
        Assert.Equal(6, PlayerPrefs.GetInt("c_gift"));

        // Day 7 ends the cycle: the next claim is day 1 again, with no day claimed.
        world.start(("month", today.Month % 12 + 1), ("day", today.Day), ("c_gift", 7), ("rewarded1", 1), ("apple", 0));
        world.run("click reward");
        Assert.Equal(300, PlayerPrefs.GetInt("apple"));
        Assert.Equal(1, PlayerPrefs.GetInt("c_gift"));
        Assert.Equal(0, PlayerPrefs.GetInt("rewarded1"));
    }

    [Fact]
    public void rate_button_gives_100_apples_once_and_opens_the_store()
    {
        world.start(("apple", 10));
        world.run("click dianzhan");
        Assert.Equal(110, PlayerPrefs.GetInt("apple"));
        Assert.Contains("android to_market", world.printed);
        Assert.False(world.shown("dianzhan"));
        // Reloading the menu shows that the rate button stays hidden, so the press is remembered
        // across loads.
        Host.load("menu");
        world.run("wait 0.5");
        Assert.False(world.shown("dianzhan"));

        // Pressed in the game, the apples that gamemgr counts on from include the 100.
        gamemgr manager = world.start_game(("apple", 10));
        // A bare object named dianzhan is enough for pressed to give the rate reward in the game.
        manager.pressed(new GameObject("dianzhan"));
        world.run("wait 0.1");
        Assert.Equal("110", world.label("apple_label"));
        manager.add_apple(5);
        // The 10 saved, plus 100 from the button, plus 5 gives 115, so add_apple adds to the
        // updated count rather than to the 10 read at start.
        Assert.Equal(115, PlayerPrefs.GetInt("apple"));
    }

    [Fact]
    public void gift_button_opens_the_tip_that_asks_for_the_apple_offer()
    {
        world.start();
        // The seven_day popup is up on a fresh start, so it is closed first.
        world.run("click close", "wait 1");
        Assert.True(world.shown("gift_active"));
        world.run("click gift_active");
        Assert.True(world.shown("tips"));
        Assert.True(world.shown("gift_hide"));
        world.run("click tips", "wait 0.2");
        Assert.Contains("android show_apple", world.printed);
        Assert.False(world.shown("tips"));
    }

    [Fact]
    public void shop_opens_one_panel_however_often_it_is_pressed()
    {
        world.start();
        world.run("click shop", "click shop");
        // count looks at active objects by exact name, so a second click must not leave two shop
        // panels.
        Assert.Equal(1, world.count("choose_knife"));
    }

    [Fact]
    public void exit_button_quits_through_the_phone_side()
    {
        world.start();
        world.run("click exit");
        Assert.Contains("android exit", world.printed);
        // world.start resets Host.quit, so this flag comes from this click alone.
        Assert.True(Host.quit);
    }

    [Fact]
    public void start_goes_through_the_loading_scene_to_a_turning_target_and_a_waiting_knife()
    {
        world.start_game();
        string printed = world.printed;
        // The loading scene is printed before the game scene, and the menu is gone once the game
        // runs.
        Assert.True(printed.IndexOf("scene loading") < printed.IndexOf("scene game"));
        Assert.False(world.shown("menu"));
        Assert.Equal("1", world.label("level"));
        Assert.Equal(1, world.children("knife_panel"));
        float angle = world.ball.rotation.eulerAngles.z;
        world.run("wait 0.1");
        Assert.NotEqual(angle, world.ball.rotation.eulerAngles.z);
    }
}
