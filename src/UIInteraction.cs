/*
 * Holds one static integer, CoverUIState, shared program-wide and starting at zero.
 */
using UnityEngine;

public class UIInteraction : MonoBehaviour
{
    static public int CoverUIState = 0;

    public UIInteraction()
    {

    }

}
