// Stand-in for NGUI's UIToggle: a checkbox that flips on a click and runs onChange when its value changes.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (state == value)
                return;
            state = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnClick()
    {
        if (enabled)
            value = !value;
    }
}
