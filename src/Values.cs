using System.Globalization;

/// <summary>
/// Reads config values: a length is a number in scene length units.
/// </summary>
public static class Values
{
	/// <summary>A missing value is 0.</summary>
	public static float length(string value)
	{
		if (string.IsNullOrEmpty(value))
			return 0;
		return SceneConst.lengthUnit(float.Parse(value, CultureInfo.InvariantCulture));
	}
}
