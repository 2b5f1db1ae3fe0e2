// Stand-in for the NGUI kit, which is not on this machine: the label, sprite and button-message
// widgets that the scripts use. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UI2DSprite : MonoBehaviour
{
    public Color color;
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    // Sent by the kit on a click: passes the button's object to functionName on target, or on the
    // button's own object where target is null.
    void OnClick()
    {
        (target != null ? target : gameObject).SendMessage(functionName, gameObject);
    }
}
