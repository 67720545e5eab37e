using UnityEngine;

/// <summary>
/// The short message that shows over everything for a while and then goes.
/// </summary>
public class CommonTipView : UIViewBase
{
    /// <summary>
    /// How far a floating tip rises per second.
    /// </summary>
    const float floatSpeed = 60f;

    UILabel tipLabel;
    float timeLeft;
    bool floatUp;

    void Awake()
    {
        tipLabel = transform.FindChild("TipLabel").GetComponent<UILabel>();
        tipLabel.gameObject.SetActive(false);
    }

    public void newTip(string text, float showTime, bool floatUp)
    {
        newTip(text, null, Vector3.zero, showTime, floatUp);
    }

    /// <summary>
    /// Shows text for showTime seconds at pos, in the space of parent when one is given;
    /// floatUp: the tip rises while it shows.
    /// </summary>
    public void newTip(string text, Transform parent, Vector3 pos, float showTime, bool floatUp)
    {
        if (parent != null)
        {
            tipLabel.transform.position = parent.TransformPoint(pos);
        }
        else
        {
            tipLabel.transform.localPosition = pos;
        }
        tipLabel.text = text;
        tipLabel.gameObject.SetActive(true);
        timeLeft = showTime;
        this.floatUp = floatUp;
    }

    void Update()
    {
        if (!tipLabel.gameObject.activeSelf)
        {
            return;
        }
        if (floatUp)
        {
            tipLabel.transform.localPosition += Vector3.up * floatSpeed * Time.deltaTime;
        }
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            tipLabel.gameObject.SetActive(false);
        }
    }
}
