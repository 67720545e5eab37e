using System;
using UnityEngine;


/// <summary>
/// Fixed 33-slot attribute array; Clone copies the values, so the copy is independent of the
/// source.
/// </summary>
public class Attributes : ICloneable
{
    public float[] attrbs = new float[33];

    public Attributes() { }

    public object Clone()
    {
        Attributes obj = new Attributes();
        // The bound is hardcoded to 33 and must change together with the array size.
        for (int i = 0; i < 33; i++)
            obj.attrbs[i] = this.attrbs[i];
        return obj;
    }
}
