using System.Collections;
using UnityEngine;

/// <summary>
/// A view: a screen script that UIManager adds to its prefab when it opens the view. Awake runs on
/// the add, then OnViewOpen runs as a coroutine with the open parameters.
/// </summary>
public class UIViewBase : MonoBehaviour
{
    public virtual WindowOpenType deafultOpenType
    {
        get { return WindowOpenType.normal; }
    }

    /// <summary>
    /// The common background the view uses ("translate", "CommonBgCoverSprite",
    /// "CommonBgNormalSprite"); it decides where the resource bar shows.
    /// </summary>
    public virtual string bgSpriteName
    {
        get { return null; }
    }

    /// <summary>
    /// With the normal background, whether the resource bar shows over this view.
    /// </summary>
    public virtual bool showResourceBar
    {
        get { return false; }
    }

    /// <summary>
    /// Whether the view goes when the game screen is left.
    /// </summary>
    public virtual bool alwaysDestory
    {
        get { return false; }
    }

    /// <summary>
    /// Called when the view is shown again after another view hid it (not on the first open).
    /// </summary>
    public virtual void registEvent()
    {
    }

    /// <summary>
    /// Called when the view is hidden by another view and when it closes.
    /// </summary>
    public virtual void unRegistEvent()
    {
    }

    public virtual IEnumerator OnViewOpen(params object[] paramList)
    {
        yield break;
    }

    /// <summary>
    /// A tap on the button at that path (a child's path) calls the handler.
    /// </summary>
    protected void onClick(string button, UIEventListener.VoidDelegate handler)
    {
        UIEventListener.Get(GoUtil.child(gameObject, button)).onClick = handler;
    }

    /// <summary>
    /// The button at that path closes the view, back to what lay under it.
    /// </summary>
    protected void closeOn(string button)
    {
        onClick(button, delegate { UIManager.inst.closeWindowReq(gameObject); });
    }
}
