/*
 * Fixed-size array of values indexed by AttributeEnum; Clone copies every element into a new
 * array, so copies never share storage.
 */
using System;
using UnityEngine;


public class Attributes : ICloneable
{
    public float[] attrbs = new float[(int)AttributeEnum.ATTRIB_COUNT];

    public Attributes() { }

    public object Clone()
    {
        Attributes copy = new Attributes();
        for (int i = 0; i < (int)AttributeEnum.ATTRIB_COUNT; i++)
            copy.attrbs[i] = this.attrbs[i];
        return copy;
    }
}
