/*
 * Static read-only UI constants with no instance state, so code reads them through the type name.
 */
using UnityEngine;

public class UIConst : MonoBehaviour
{
    public static readonly Color32 tapDefaultTextColor = new Color32(180, 136, 107, 255); // Tap默认状态下文字颜色
    public static readonly Color32 tapSelectTextColor = new Color32(255, 242, 154, 255); // Tap选中状态下文字颜色
    public static readonly string numChangeStr = "[changeNum]"; // 用于替换文字中数值的字符串
}
