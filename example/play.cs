// Starts the game on the menu and plays it from typed commands, one a line, each followed by a few
// frames: tap, click NAME, key escape, wait SECONDS, look, quit. End of input ends it.
using System;
using System.Globalization;
using UnityEngine;

public static class play
{
    static void Main()
    {
        scenes.register();
        Host.load("menu");
        Host.step();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null) command(line);
    }

    public static void command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds;
        if (words.Length == 0) return;
        if (words[0] == "tap")
        {
            Input.touchCount = 1;
            press("game-col");
            Input.touchCount = 0;
        }
        else if (words[0] == "click" && words.Length == 2) press(words[1]);
        else if (words[0] == "key" && words.Length == 2 && words[1] == "escape") Host.press_key(KeyCode.Escape);
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Host.run(seconds);
        else if (words[0] == "look")
        {
            foreach (GameObject go in Host.objects.ToArray())
                if (go.transform.parent == null && go.activeInHierarchy) look(go.transform, "");
        }
        else if (words[0] == "quit") Application.Quit();
        else Console.WriteLine("unknown command: " + line);
        Host.run(0.05f);
    }

    // Clicks the active button of that name.
    static void press(string name)
    {
        foreach (GameObject go in Host.objects)
            if (go.name == name && go.activeInHierarchy && go.GetComponent<UIButtonMessage>() != null)
            {
                go.SendMessage("OnClick");
                return;
            }
        Console.WriteLine("no button " + name);
    }

    static void look(Transform t, string indent)
    {
        UILabel label = t.GetComponent<UILabel>();
        Console.WriteLine(indent + t.name + (label != null ? " \"" + label.text + "\"" : ""));
        foreach (Transform child in t)
            if (child.gameObject.activeInHierarchy) look(child, indent + "  ");
    }
}
