using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on the example's menu with the given PlayerPrefs and a fixed draw, plays typed
// commands, and keeps what the game prints.
static class world
{
    static readonly StringWriter output = new StringWriter();

    public static void start(params (string key, int value)[] prefs)
    {
        Console.SetOut(output);
        output.GetStringBuilder().Clear();
        scenes.register();
        PlayerPrefs.DeleteAll();
        foreach (var pref in prefs) PlayerPrefs.SetInt(pref.key, pref.value);
        com.unity3d.player.z.paid = false;
        Host.quit = false;
        UnityEngine.Random.InitState(1);
        Host.load("menu");
        Host.step();
        run("wait 0.5");
    }

    // Through the loading scene into the game, with the first knife waiting.
    public static gamemgr start_game(params (string key, int value)[] prefs)
    {
        start(prefs);
        run("click close", "click start", "wait 1");
        return GameObject.Find("gamemgr").GetComponent<gamemgr>();
    }

    public static void run(params string[] commands)
    {
        foreach (string line in commands) play.command(line);
    }

    public static string printed { get { return output.ToString(); } }

    // What was printed from here on.
    public static void forget() { output.GetStringBuilder().Clear(); }

    public static string label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

    public static int count(string name) { return Host.objects.Count(go => go.name == name && go.activeInHierarchy); }

    // Active children only.
    public static int children(string name)
    {
        int n = 0;
        foreach (Transform child in GameObject.Find(name).transform)
            if (child.gameObject.activeInHierarchy) n++;
        return n;
    }

    public static bool shown(string name) { return GameObject.Find(name) != null; }

    public static Transform ball { get { return GameObject.Find("ball").transform; } }

    // Throws one knife and waits until it has landed and the next one waits.
    public static void throw_knife() { run("tap", "wait 0.35"); }

    public static void win_level()
    {
        for (int i = 0; i < 15; i++) throw_knife();
    }

    // A second knife right after the first meets it below the target.
    public static void die() { run("tap", "tap", "wait 1"); }
}
