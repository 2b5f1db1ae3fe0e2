using UnityEngine;

/// <summary>
/// Turning flag of a target that holds knives: a knife hit stops it and a revive restarts it.
/// </summary>
public class ball_knife : MonoBehaviour
{
    bool is_roate = true;

    public void stop_roate()
    {
        is_roate = false;
    }

    public void restart_roate()
    {
        is_roate = true;
    }
}
