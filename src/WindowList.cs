/*
 * Keeps the windows currently shown in the order they were added, and looks them up by GameObject,
 * by view type name or by the view that contains an object. Each lookup is a linear scan that
 * returns the first match or null. The view-name, parent and view-list queries consider only
 * windows flagged as views.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 当前界面中, 显示的Window们(例如视图+一个Message窗口)
/// </summary>
public class WindowList
{
    private List<Window> windowList = new List<Window>();

    public int Count
    {
        get { return windowList.Count; }
    }
    public Window this[int index]
    {
        get { return windowList[index]; }
    }

    public void Add(Window window)
    {
        Log.trace("uidebug", "<color=yellow>UI::AddWindow->" + window.windowObj + "</color>");
        // Duplicates are not checked, so adding the same window twice stores it twice.
        windowList.Add(window);
    }
    public void Remove(Window window)
    {
        Log.trace("uidebug", "<color=yellow>UI::RemoveWindow->" + window.windowObj + "</color>");
        // Only the first occurrence is removed, and a window that is not in the list is ignored.
        windowList.Remove(window);
    }
    public Window Find(Predicate<Window> match)
    {
        return windowList.Find(match);
    }

    /// <summary>
    /// 根据一个界面对应的GameObject, 返回该Window
    /// </summary>
    public Window getObjectWindow(UnityEngine.GameObject winObj)
    {
        foreach (Window window in windowList)
        {
            if (window.windowObj == winObj)
            {
                return window;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据一个界面的类型(只能用在视图类型), 返回该Window
    /// </summary>
    public Window getViewWindow<T>()
    {
        // typeof(T).ToString() gives the namespace-qualified type name, so a view's viewName must
        // be stored in that same form to match.
        return getViewWindow(typeof(T).ToString());
    }
    public Window getViewWindow(string viewName)
    {
        foreach (Window window in windowList)
        {
            if (window.isView && window.viewName == viewName)
            {
                return window;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据传入的gameObject, 返回其父界面的Window
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public Window getFatherWindow(UnityEngine.GameObject obj)
    {
        foreach (Window window in windowList)
        {
            if (!window.isView) continue;

            // The first view in insertion order for which BSCommon.isChildOrSelf accepts obj
            // against the window's transform is returned.
            if (BSCommon.isChildOrSelf(obj.transform, window.windowObj.transform))
            {
                return window;
            }
        }
        return null;
    }

    public List<Window> getViewList()
    {
        // A new list is built, so callers can change it without altering this registry.
        List<Window> viewList = new List<Window>();
        foreach (Window window in windowList)
        {
            if (window.isView)
            {
                viewList.Add(window);
            }
        }
        return viewList;
    }
}
