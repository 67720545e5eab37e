/*
 * Shows the wait panel with a message when manualOpenWaitPanel is called; Update then checks the
 * given condition each frame and hides the panel on the first frame it returns true. A second call
 * replaces the condition and text.
 */
using System;
using UnityEngine;

/// <summary>
/// The wait panel with its message, up until the caller's condition holds.
/// </summary>
public class CommonWaitView : UIViewBase
{
    GameObject waitPanel;
    UILabel waitLabel;
    Func<bool> closeWhen;

    void Awake()
    {
        waitPanel = transform.FindChild("WaitPanel").gameObject;
        waitLabel = transform.FindChild("WaitPanel/Label").GetComponent<UILabel>();
        waitPanel.SetActive(false);
    }

    public void manualOpenWaitPanel(Func<bool> closeWhen, string text)
    {
        this.closeWhen = closeWhen;
        waitLabel.text = text;
        waitPanel.SetActive(true);
    }

    void Update()
    {
        if (closeWhen != null && closeWhen())
        {
            // Cleared so the condition is not called again once the panel hides.
            closeWhen = null;
            waitPanel.SetActive(false);
        }
    }
}
