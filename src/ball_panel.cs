using UnityEngine;
using DG.Tweening;

/// <summary>
/// Parent of each target: keeps the target's colour and angle, knocks the target on a hit and frees
/// its own knives on a win.
/// </summary>
public class ball_panel : MonoBehaviour
{
    public bool is_break;

    private Color ball_color;
    private Quaternion ball_angle;
    private GameObject shake_ball;

    public void set_color(Color color)
    {
        ball_color = color;
    }

    public void set_angle(Quaternion angle)
    {
        ball_angle = angle;
    }

    /// <summary>
    /// Knocks the ball up a little, then back to the panel's position.
    /// </summary>
    public void start_shake(GameObject ball)
    {
        shake_ball = ball;
        ball.transform.DOMove(transform.position + new Vector3(0, 0.05f, 0), 0.05f).OnComplete(shake_back);
    }

    private void shake_back()
    {
        shake_ball.transform.DOMove(transform.position, 0.05f);
    }

    public void free_knife()
    {
        foreach (Transform child in transform)
        {
            if (child.GetComponent<myknife>() != null)
            {
                child.GetComponent<myknife>().free_self();
            }
        }
    }
}
