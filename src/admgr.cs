using UnityEngine;

/// <summary>
/// Ad manager on the ADMGR object: asks the Android side whether an ad is ready and plays the gift
/// ads.
/// </summary>
public class admgr : MonoBehaviour
{
    public bool have_ad()
    {
        AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
        return jo.CallStatic<bool>("have_ad");
    }

    public bool show_gift()
    {
        AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
        return jo.CallStatic<bool>("show_gift");
    }

    // A watched ad comes back to gamemgr as ad_open_success.
    public void show_knife_gift()
    {
        AndroidJavaObject jo = new AndroidJavaObject("com.unity3d.player.z");
        jo.CallStatic("show_knife_gift");
    }
}
