using UnityEngine;

/// <summary>
/// Which knives are open and which one is in use, kept in PlayerPrefs. Knife 1 is always open.
/// </summary>
public static class btn_msg
{
    public static int current_use_knife = 1;

    public static void init()
    {
        current_use_knife = PlayerPrefs.GetInt("current_use_knife", 1);
    }

    public static bool is_open(int id)
    {
        return id == 1 || PlayerPrefs.GetInt("knife_open" + id, 0) == 1;
    }

    public static void set_open(int id)
    {
        PlayerPrefs.SetInt("knife_open" + id, 1);
    }

    public static void set_current_use(int id)
    {
        current_use_knife = id;
        PlayerPrefs.SetInt("current_use_knife", id);
    }
}
