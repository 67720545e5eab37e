using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The window system: opens views and other windows, keeps them stacked (WindowStack: z and panel
/// depth bottom-up) and listed (WindowList), hides and shows what lies below, and closes them.
/// A view is known by typeof(T).ToString(); its prefab comes through LoadMgr.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager inst;

    /// <summary>
    /// Base panel depth of the views that are not stacked (tips, wait): above every stacked window.
    /// </summary>
    const int floatViewDepth = 1000;

    /// <summary>
    /// The time a window takes to shrink away with WindowCloseEffect.closeScale.
    /// </summary>
    const float closeScaleTime = 0.2f;

    /// <summary>
    /// Bundle and prefab of each view, by view class name.
    /// </summary>
    static readonly Dictionary<string, KeyValuePair<ASSETBUNDLE_UI, string>> viewPrefabs = new Dictionary<string, KeyValuePair<ASSETBUNDLE_UI, string>>
    {
        { "MainView", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.MainUI, TextKey_UI.MainUI) },
        { "LoadingView", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.LoadingUI, TextKey_UI.loadingUI) },
        { "CommonTipView", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.Common, TextKey_UI.CommonTipUI) },
        { "CommonWaitView", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.Common, TextKey_UI.CommonWaitUI) },
        { "InfoTipView", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.InfoTipUI, TextKey_UI.InfoTipUI) },
        { "AtlasUIPanel", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.HeroUI, TextKey_UI.AtlasUIPanel) },
        { "AddScriptForFightUINew", new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.FightUI, TextKey_UI.FightUI_Prefab) },
    };

    WindowStack windowStack = new WindowStack();
    WindowList windowList = new WindowList();

    void Awake()
    {
        inst = this;
        windowStack.ResourceBar = new Window(createWindowObject(ASSETBUNDLE_UI.MainUI, TextKey_UI.ResourceBar));
        setActiveUI(windowStack.ResourceBar.windowObj, false, SetActiveType.setActive);
    }

    /// <summary>
    /// The start's UI step: the UI root, the UIManager under it, the loading view on top.
    /// </summary>
    public static void create()
    {
        GameObject uiRoot = new GameObject("UI Root");
        GameObject managerObj = new GameObject("UIManager");
        managerObj.transform.parent = uiRoot.transform;
        managerObj.AddComponent<UIManager>();
        inst.openView<LoadingView>();
    }

    /// <summary>
    /// The start's last UI step: the main view goes under the loading view, then the loading view
    /// closes.
    /// </summary>
    public void openMainView()
    {
        openView<MainView>();
        closeWindowReq(getView<LoadingView>().gameObject);
    }

    /// <summary>
    /// Whether a screen point falls on a shown widget that takes touches (has a collider). The UI
    /// root maps a screen pixel to a unit, its origin at the lower left of the screen.
    /// </summary>
    public static bool isOverUI(Vector2 screenPos)
    {
        foreach (BoxCollider2D box in inst.GetComponentsInChildren<BoxCollider2D>())
        {
            Vector2 local = (Vector2)box.transform.InverseTransformPoint(screenPos) - box.offset;
            if (box.enabled && Mathf.Abs(local.x) <= box.size.x / 2 && Mathf.Abs(local.y) <= box.size.y / 2)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Closes every window above the main view.
    /// </summary>
    public static void backToHomeEverywhere()
    {
        foreach (Window window in inst.windowStack.popToHome())
        {
            inst.closeWindow(window, WindowCloseEffect.none, window.isView, true, null);
        }
    }

    public bool isMainUITop()
    {
        Window top = windowStack.getTopWindow();
        return top != null && top.isView && top.viewName == typeof(MainView).ToString();
    }

    /// <summary>
    /// The view of type T, created (not stacked) if it is not there yet; tips and the wait panel
    /// are used this way.
    /// </summary>
    public T getView<T>() where T : UIViewBase
    {
        Window window = windowList.getViewWindow<T>();
        if (window == null)
        {
            window = createView<T>();
            window.setDepth(floatViewDepth);
        }
        return (T)window.viewData;
    }

    public T openView<T>(params object[] paramList) where T : UIViewBase
    {
        Window window = windowList.getViewWindow<T>();
        if (window == null)
        {
            window = createView<T>();
        }
        UIViewBase view = window.viewData;
        showWindow(window, true);
        windowStack.push(window);
        if (view.deafultOpenType == WindowOpenType.hideOther)
        {
            // Only what lies below: a loading view on top stays shown.
            for (int i = 0; windowStack[i] != window; i++)
            {
                Window below = windowStack[i];
                if (below.windowObj.activeSelf)
                {
                    showWindow(below, false);
                    window.hiddenWindows.Add(below);
                }
            }
        }
        Log.trace("UI", "open view " + window.viewName);
        view.StartCoroutine(view.OnViewOpen(paramList));
        return (T)view;
    }

    /// <summary>
    /// Stacks any object as a window, e.g. a detail panel inside a view.
    /// </summary>
    public void openWindowReq(GameObject winObj)
    {
        Window window = windowList.getObjectWindow(winObj);
        if (window == null)
        {
            window = new Window(winObj);
            windowList.Add(window);
        }
        setActiveUI(winObj, true, SetActiveType.setActive);
        windowStack.push(window);
    }

    /// <summary>
    /// Closes a window: a view is destroyed, another window is hidden.
    /// </summary>
    public void closeWindowReq(GameObject winObj)
    {
        Window window = windowList.getObjectWindow(winObj);
        closeWindowReq(winObj, WindowCloseEffect.none, window != null && window.isView, true, null);
    }

    /// <summary>
    /// Closes a window with an effect; destroy: the object goes (else it is hidden); showHidden: the
    /// windows it hid are shown again; onClosed: called when it is gone.
    /// </summary>
    public void closeWindowReq(GameObject winObj, WindowCloseEffect closeEffect, bool destroy, bool showHidden, Action onClosed)
    {
        Window window = windowList.getObjectWindow(winObj);
        if (window == null)
        {
            setActiveUI(winObj, false, SetActiveType.setActive);
            if (onClosed != null) onClosed();
            return;
        }
        windowStack.pop(window);
        closeWindow(window, closeEffect, destroy, showHidden, onClosed);
    }

    void closeWindow(Window window, WindowCloseEffect closeEffect, bool destroy, bool showHidden, Action onClosed)
    {
        Log.trace("UI", "close window " + window.windowObj.name);
        if (showHidden)
        {
            foreach (Window hidden in window.hiddenWindows)
            {
                if (windowStack.hasWindow(hidden.windowObj))
                {
                    showWindow(hidden, true);
                }
            }
        }
        window.hiddenWindows.Clear();
        if (window.isView)
        {
            window.viewData.unRegistEvent();
        }
        if (destroy)
        {
            windowList.Remove(window);
        }
        if (closeEffect == WindowCloseEffect.closeScale)
        {
            StartCoroutine(scaleAway(window, destroy, onClosed));
        }
        else
        {
            removeWindowObj(window, destroy, onClosed);
        }
    }

    IEnumerator scaleAway(Window window, bool destroy, Action onClosed)
    {
        Transform tr = window.windowObj.transform;
        Vector3 scale = tr.localScale;
        for (float t = 0; t < closeScaleTime; t += Time.deltaTime)
        {
            tr.localScale = scale * (1 - t / closeScaleTime);
            yield return null;
        }
        tr.localScale = scale;
        removeWindowObj(window, destroy, onClosed);
    }

    void removeWindowObj(Window window, bool destroy, Action onClosed)
    {
        if (destroy)
        {
            Destroy(window.windowObj);
        }
        else
        {
            setActiveUI(window.windowObj, false, SetActiveType.setActive);
        }
        if (onClosed != null) onClosed();
    }

    public void setActiveUI(GameObject obj, bool active, SetActiveType type)
    {
        if (obj != null && obj.activeSelf != active)
        {
            obj.SetActive(active);
        }
    }

    public void setSprite(UISprite sprite, string spriteName)
    {
        if (sprite != null)
        {
            sprite.spriteName = spriteName;
        }
    }

    /// <summary>
    /// Sorts the renderers of a UI effect just in front of (or behind) the panel of a widget.
    /// </summary>
    public void processUIEffectOrder(GameObject effect, GameObject widgetObj, bool front)
    {
        UIEffect uiEffect = effect.GetComponent<UIEffect>();
        if (uiEffect == null)
        {
            uiEffect = effect.AddComponent<UIEffect>();
        }
        uiEffect.reset(widgetObj, front);
    }

    /// <summary>
    /// Hides or shows a stacked window; a view stops listening while hidden.
    /// </summary>
    void showWindow(Window window, bool show)
    {
        if (window.windowObj.activeSelf == show)
        {
            return;
        }
        if (window.isView && !show)
        {
            window.viewData.unRegistEvent();
        }
        setActiveUI(window.windowObj, show, SetActiveType.setActive);
        if (window.isView && show)
        {
            window.viewData.registEvent();
        }
    }

    Window createView<T>() where T : UIViewBase
    {
        KeyValuePair<ASSETBUNDLE_UI, string> prefab;
        if (!viewPrefabs.TryGetValue(typeof(T).Name, out prefab))
        {
            prefab = new KeyValuePair<ASSETBUNDLE_UI, string>(ASSETBUNDLE_UI.Common, typeof(T).Name);
        }
        T view = createWindowObject(prefab.Key, prefab.Value).AddComponent<T>();
        Window window = new Window(view, typeof(T).ToString());
        windowList.Add(window);
        return window;
    }

    GameObject createWindowObject(ASSETBUNDLE_UI bundle, string prefabName)
    {
        GameObject windowObj = Instantiate(LoadMgr.getUiResourceByUiEnemAndUiName(bundle, prefabName));
        windowObj.name = prefabName;
        windowObj.transform.parent = transform;
        windowObj.transform.localPosition = Vector3.zero;
        windowObj.transform.localScale = Vector3.one;
        return windowObj;
    }
}
