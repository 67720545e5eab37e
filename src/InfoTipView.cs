using UnityEngine;

/// <summary>
/// The info tip shown beside an item while it is pressed.
/// </summary>
public class InfoTipView : UIViewBase
{
    GameObject tipPanel;

    void Awake()
    {
        tipPanel = transform.FindChild("TipPanel").gameObject;
        tipPanel.SetActive(false);
    }

    /// <summary>
    /// show: the press starts (the tip goes to the item, moved by offset) or ends (it hides).
    /// </summary>
    public static void showInfoTip(GameObject item, bool show, Vector3 offset)
    {
        InfoTipView view = UIManager.inst.getView<InfoTipView>();
        if (show)
        {
            view.tipPanel.transform.position = item.transform.position;
            view.tipPanel.transform.localPosition += offset;
        }
        view.tipPanel.SetActive(show);
    }
}
