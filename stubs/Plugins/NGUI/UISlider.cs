// Stand-in for NGUI's UISlider: holds a value in [0, 1] and shows it as the fill of its foreground sprite.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public UIWidget foregroundWidget;

    float current = 1f;

    public float value
    {
        get { return current; }
        set
        {
            current = Mathf.Clamp01(value);
            UISprite sprite = foregroundWidget as UISprite;
            if (sprite != null)
                sprite.fillAmount = current;
        }
    }
}
