/*
 * Keeps the open windows as a bottom-to-top stack and, after every change, rebuilds each window's
 * Z offset and panel depth so that later windows draw above earlier ones. push moves a window to
 * the top, but a LoadingView already on top stays above it. pop and popToHome remove windows, and
 * popToHome stops at the MainView. A shared resource bar is hidden, or placed in the layer of the
 * window that owns it, and FakeTopCover is laid above everything.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// UI堆
/// </summary>
public class WindowStack
{
    /// <summary>
    /// This window is kept outside winStack; calcWindowsDepth shows, hides and layers it, and skips
    /// that work while it is null.
    /// </summary>
    public Window ResourceBar = null;
    public Window FakeTopCover = null;

    /// <summary>
    /// Index 0 is the bottom window and the last element is the top.
    /// </summary>
    private List<Window> winStack = new List<Window>();
    /// <summary>
    /// 当前窗口堆的总z值(所有ui的z加起来)
    /// </summary>
    public float TotalWindowZ { get; set; }
    /// <summary>
    /// 计算UI深度值时候使用的当前panel深度
    /// </summary>
    public int TotalPanelDepth { get; set; }

    /// <summary>
    /// 同时存在的Window的数量
    /// </summary>
    public int Count
    {
        get { return winStack.Count; }
    }

    public Window this[int index]
    {
        get { return winStack[index]; }
    }

    public void printStack()
    {
        Log.trace("UI", "<color=orange>Begin WindowStack</color>");
        foreach (Window window in winStack)
        {
            Log.trace("UI", "<color=orange>" + window.windowObj.name + "</color>");
        }
        Log.trace("UI", "<color=orange>End WindowStack</color>");
    }

    enum BarShowState
    {
        ShowTop = 0, /// 显示，并在顶层
        NotShow,     /// 隐藏
        UnderTop,    /// 位于ＴＯＰ下层
    };

    /// <summary>
    /// Push
    /// </summary>
    /// <param name="window"></param>
    public void push(Window window)
    {
        Log.trace("UI", "<color=cyan>PUSH Window->" + window.windowObj.name + "</color>");
        // Removing the window first turns a repeat push into a move to the top, so a window never
        // appears twice.
        if (winStack.Contains(window))
        {
            winStack.Remove(window);
        }
        //处理特殊情况，如果已经有Loading,就插入到Loading下一层，不然Loading又会去get栈顶的
        if (winStack.Count > 0 && winStack[winStack.Count - 1].isView && winStack[winStack.Count - 1].viewName == typeof(LoadingView).ToString())
        {
            // Example: with [MainView, LoadingView] on the stack, pushing Shop gives [MainView,
            // Shop, LoadingView].
            winStack.Insert(winStack.Count - 1, window);
        }
        else
            winStack.Add(window);
        calcWindowsDepth();
    }

    /// <summary>
    /// Pop
    /// </summary>
    /// <param name="window"></param>
    public void pop(Window window)
    {
        // Popping a window that is not on the stack does nothing and skips the recalculation.
        if (winStack.Contains(window))
        {
            Log.trace("UI", "<color=cyan>POP Window->" + window.windowObj.name + "</color>");
            winStack.Remove(window);
            calcWindowsDepth();
        }
    }

    /// <summary>
    /// 清除Ｕｉ到Home
    /// </summary>
    /// <returns></returns>
    public List<Window> popToHome()
    {
        List<Window> returnList = new List<Window>();
        // The loop walks down from the top, so lower indices stay valid after each removal.
        // Windows are returned top-first: [Main, A, B] returns [B, A] and leaves [Main]. Without a
        // MainView, the whole stack is cleared.
        for (int i = winStack.Count - 1; i >= 0; i--)
        {
            var win = winStack[i];
            if (win.isView && win.viewName == typeof(MainView).ToString())
            {
                break;
            }
            else
            {
                winStack.Remove(win);
                returnList.Add(win);
            }
        }
        calcWindowsDepth();
        return returnList;
    }

    public Window getTopWindow()
    {
        if (winStack.Count > 0)
        {
            return winStack[winStack.Count - 1];
        }
        return null;
    }

    public Window getTopViewWindow()
    {
        for (int i = winStack.Count - 1; i >= 0; i--)
        {
            if (winStack[i].isView)
            {
                return winStack[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 计算所有显示中的UI的Z和深度值
    /// </summary>
    public void calcWindowsDepth()
    {
        // Both sums restart at zero, so every call rebuilds all layers from the bottom.
        TotalWindowZ = 0;
        TotalPanelDepth = 0;
        for (int i = 0; i < winStack.Count; i++)
        {
            var window = winStack[i];

            //重新设置z
            window.setZ(-TotalWindowZ);
            window.setDepth(TotalPanelDepth);

            //处理ResBar
            if (ResourceBar != null && i == winStack.Count - 1)
            {
                // Advancing the sums first yields the slot directly above the top window.
                TotalWindowZ += window.zSize;
                TotalPanelDepth += window.addPanelDepth;

                var barShowWindow = this.showResbarWindow();

                if (barShowWindow == null)
                {
                    // ResourceBar不再显示界面
                    UIManager.inst.setActiveUI(ResourceBar.windowObj, false, SetActiveType.setActive);
                }
                else if (barShowWindow == window)
                {
                    UIManager.inst.setActiveUI(ResourceBar.windowObj, true, SetActiveType.setActive);
                    ResourceBar.setZ(-TotalWindowZ);
                    ResourceBar.setDepth(TotalPanelDepth);
                }
                else
                {
                    // The bar takes the owner's current layer. The top window is moved up to the
                    // advanced sums so it still draws over the bar, and the totals then grow by
                    // its size again below.
                    UIManager.inst.setActiveUI(ResourceBar.windowObj, true, SetActiveType.setActive);
                    ResourceBar.setZ(barShowWindow.currentZ);
                    ResourceBar.setDepth(barShowWindow.currentDepth);

                    window.setZ(-TotalWindowZ);
                    window.setDepth(TotalPanelDepth);
                }
            }

            TotalWindowZ += window.zSize;
            TotalPanelDepth += window.addPanelDepth;
        }

        //处理FakeTopCover
        if (FakeTopCover != null)
        {
            // At the final sums, the cover lies above every stacked window and the resource bar.
            FakeTopCover.setZ(-TotalWindowZ);
            FakeTopCover.setDepth(TotalPanelDepth);

            TotalWindowZ += FakeTopCover.zSize;
            TotalPanelDepth += FakeTopCover.addPanelDepth;
        }
    }

    // 寻找受影响的资源条界面(自顶向下依次检查BgSprite)
    private Window showResbarWindow()
    {
        Window showResbarWindow = null;

        // A MainView reached in the scan owns the bar. Windows with other backgrounds are passed
        // over until the first "CommonBgNormalSprite" window, which ends the scan and owns the bar
        // only if it is a view that asks for it; otherwise null hides the bar.
        for (int i = winStack.Count - 1; i >= 0; i--)
        {
            Window window = winStack[i];

            if (window.isView && window.viewName == typeof(MainView).ToString())
            {
                showResbarWindow = window;
                break;
            }

            if (window.bgSpriteName == "translate" || window.bgSpriteName == "CommonBgCoverSprite")
            {
                continue;
            }
            else if (window.bgSpriteName == "CommonBgNormalSprite")
            {
                // Example: for [MainView, Shop with a normal background and showResourceBar, Popup
                // with CommonBgCoverSprite], Popup is skipped and Shop is returned.
                if (window.isView && window.viewData.showResourceBar == true)
                {
                    showResbarWindow = window;
                    break;
                }
                else
                {
                    break;
                }
            }
        }

        return showResbarWindow;
    }

    public bool hasWindow(UnityEngine.GameObject go)
    {
        // Only stacked windows are checked, so ResourceBar and FakeTopCover match only if they
        // were also pushed.
        foreach (Window window in winStack)
        {
            if (window.windowObj == go)
            {
                return true;
            }
        }
        return false;
    }
}
