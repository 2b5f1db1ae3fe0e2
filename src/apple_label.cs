using DG.Tweening;
using UnityEngine;

public class apple_label : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        // Searches by name every frame; the label keeps its last text while gamemgr is missing.
        GameObject gamemgr = GameObject.Find("gamemgr");
        if (gamemgr != null)
        {
            GetComponent<UILabel>().text = string.Empty+gamemgr.GetComponent<gamemgr>().get_apple();
        }

    }
}
