// Stand-in for UnityEngine.Ray, Plane, Keyframe and AnimationCurve: plain geometry values (Plane.Raycast and
// Ray.GetPoint compute; an AnimationCurve only holds its keys).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Ray
    {
        Vector3 rayOrigin, rayDirection;

        public Ray(Vector3 origin, Vector3 direction) { rayOrigin = origin; rayDirection = direction.normalized; }

        public Vector3 origin { get { return rayOrigin; } set { rayOrigin = value; } }
        public Vector3 direction { get { return rayDirection; } set { rayDirection = value.normalized; } }

        public Vector3 GetPoint(float distance) { return rayOrigin + rayDirection * distance; }

        public override string ToString() { return "Origin: " + rayOrigin + ", Dir: " + rayDirection; }
    }

    public struct Plane
    {
        Vector3 normal;
        float dist;

        public Plane(Vector3 inNormal, float d) { normal = inNormal.normalized; dist = d; }

        /// <summary>enter = distance along the ray to the plane; false when parallel or behind.</summary>
        public bool Raycast(Ray ray, out float enter)
        {
            float along = Vector3.Dot(ray.direction, normal);
            float toPlane = -Vector3.Dot(ray.origin, normal) - dist;
            if (Mathf.Approximately(along, 0f)) { enter = 0f; return false; }
            enter = toPlane / along;
            return enter > 0f;
        }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
    }

    /// <summary>
    /// Only holds its keys in this stub; Unity's AnimationCurve also evaluates values between them.
    /// </summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
    }
}
