using System;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the XML tables shipped as resources and converts their attribute text. Every converter
/// reads an empty or missing value as zero, false or an empty array, so a row may leave out any
/// attribute.
/// </summary>
public static class XmlLoad
{
    /// <summary>
    /// path is a resource path without extension, e.g. "config/Common/mob". Returns null when no
    /// such resource ships (or it is empty); some callers test for that.
    /// </summary>
    public static XmlDocument resourceXmlLoad(string path)
    {
        TextAsset asset = LoadMgr.load<TextAsset>(path);
        if (asset == null || string.IsNullOrEmpty(asset.text))
        {
            Log.trace("xml", "no resource " + path);
            return null;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(asset.text);
        return doc;
    }

    public static int convertInt(string value)
    {
        if (string.IsNullOrEmpty(value))
            return 0;
        int result;
        if (int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            return result;
        return (int)convertFloat(value);
    }

    public static int convertID(string value)
    {
        return convertInt(value);
    }

    public static float convertFloat(string value)
    {
        if (string.IsNullOrEmpty(value))
            return 0f;
        float result;
        float.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        return result;
    }

    /// <summary>
    /// "true" (any case) or a nonzero number is true; empty, missing or anything else is false.
    /// </summary>
    public static bool convertBool(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;
        bool result;
        if (bool.TryParse(value.Trim(), out result))
            return result;
        return convertBool(convertInt(value));
    }

    public static bool convertBool(int value)
    {
        return value != 0;
    }

    /// <summary>
    /// Comma list of ints; an empty or missing value gives an empty array, never null.
    /// </summary>
    public static int[] convertIntArray(string value)
    {
        string[] parts = convertStringArray(value);
        int[] result = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            result[i] = convertInt(parts[i]);
        return result;
    }

    public static string[] convertStringArray(string value)
    {
        if (string.IsNullOrEmpty(value))
            return new string[0];
        return value.Split(',');
    }

    /// <summary>
    /// "x,y,z"; missing parts are 0.
    /// </summary>
    public static Vector3 converVector(string value)
    {
        string[] parts = convertStringArray(value);
        Vector3 v = Vector3.zero;
        if (parts.Length > 0) v.x = convertFloat(parts[0]);
        if (parts.Length > 1) v.y = convertFloat(parts[1]);
        if (parts.Length > 2) v.z = convertFloat(parts[2]);
        return v;
    }
}
