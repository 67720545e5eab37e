/*
 * Attaches a curve from value 0 at time 0 to 1 at time 1.
 */
using UnityEngine;

public class UIAnimationCurve : MonoBehaviour 
{
    [HideInInspector]
    public AnimationCurve curve = new AnimationCurve( new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f) );
}
