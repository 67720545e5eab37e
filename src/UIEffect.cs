/*
 * Keeps an effect's renderers sorted just in front of or behind a UI widget's panel. reset finds
 * the widget and gathers the renderers, then Update copies the panel's sortingOrder, offset by
 * customAddOrder, onto them each frame. Update does nothing while widget is null.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEffect : MonoBehaviour
{
    public int customAddOrder = 0;

    public UIWidget widget;

    public bool isEffectFront = false;   // 是否为特效前置，即是在遮罩特效前面（例如技能类特效需要放在界面前面）

    private int addOrder;

    public List<Renderer> rendererList;

    public int sortingOrder;  // 这个值平时不用去设定，只用于调试设定用

    public void reset(GameObject m_widgetObj, bool m_isEffectFront)
    {
        widget = m_widgetObj.GetComponentInChildren<UIWidget>();
        if(widget == null)
        {
            Log.trace("UI", "<color=yellow>UIEffect widget == null</color>, gameObject=" + gameObject.name);
            return;
        }
        
        isEffectFront = m_isEffectFront;

        if(rendererList==null)
            rendererList = new List<Renderer>();
        else
            rendererList.Clear();
        UIEffect childEffect = null;
        // Passing true includes inactive children. Renderers on objects with their own UIEffect
        // are skipped, except this one, leaving them to that component.
        Renderer[] renderers = this.GetComponentsInChildren<Renderer>(true);
        foreach (Renderer r in renderers)
        {
            childEffect = r.gameObject.GetComponent<UIEffect>();
            if (childEffect == null || r.gameObject==gameObject)
                rendererList.Add(r);
        }

        // Zero becomes 1 so the effect never shares the panel's exact order.
        customAddOrder = customAddOrder != 0 ? customAddOrder : 1;
    }




    void Update () 
    {
		if(widget != null)
        {
            addOrder = isEffectFront ? customAddOrder : -customAddOrder;

            if(null == widget.panel)
            {
                return;
            }

            // For example, panel order 10 with offset 1 gives 11 when front and 9 when behind.
            sortingOrder = widget.panel.sortingOrder + addOrder;
            
            if(rendererList == null)
                return;

            for (int i = 0; i < rendererList.Count; ++i )
            {
                if (rendererList[i].sortingOrder != sortingOrder)
                    rendererList[i].sortingOrder = sortingOrder;
            }
		}
	}
}
