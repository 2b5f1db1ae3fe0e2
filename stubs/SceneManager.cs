// Stand-in for the scene manager plug-in, which is not on this machine: LoadScreen loads the scene
// of that name through the engine stand-in.
using UnityEngine;

public class SMGameEnvironment
{
    public static readonly SMGameEnvironment Instance = new SMGameEnvironment();

    public readonly SMSceneManager SceneManager = new SMSceneManager();
}

public class SMSceneManager
{
    public void LoadScreen(string screenId)
    {
        Application.LoadLevel(screenId);
    }
}
