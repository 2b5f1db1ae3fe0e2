/*
 * Shows a row of children named knife_1 through knife_N, where N is current_show_num capped at
 * max_num of 20. reset clamps the count and redraws. send_one hides the highest shown knife and
 * decrements, and add_one increments and redraws through reset so the cap still applies.
 */
using UnityEngine;

public class little_knife : MonoBehaviour
{
    int current_show_num;
    int max_num=20;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void reset(int num)
    {
        current_show_num = num;
        // For example, reset(25) shows knife_1 through knife_20.
        if (num > max_num)
        {
            current_show_num = max_num;
        }
        reset_all();
    }

    void reset_all()
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }

        // Every child is hidden first, then each name up to the count is switched back on, so the
        // result depends only on current_show_num.
        for (int i = 1; i <= current_show_num; i++)
        {
            foreach (Transform child in transform)
            {
                if(child.name.Equals("knife_"+i))
                {child.gameObject.SetActive(true);}
            }
        }
    }

    public void send_one()
    {
        foreach (Transform child in transform)
        {
            // With 3 shown, this hides knife_3 and leaves 2.
            if(child.name.Equals("knife_"+current_show_num))
            {child.gameObject.SetActive(false);}
        }
        current_show_num--;
        // The count never drops below zero, so extra calls past empty leave it at 0.
        if (current_show_num <= 0)
        {
            current_show_num = 0;
        }
    }

    public void add_one()
    {
        current_show_num++;
        reset(current_show_num);
    }
}
