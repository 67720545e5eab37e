/// <summary>
/// Holds string keys as compile-time constants, each value spelling its identifier exactly, with no
/// state.
/// </summary>
public class TextKey_City
{
	public const string colorEffect_camera = "colorEffect_camera";
	public const string Effects_UI_Click = "Effects_UI_Click";
	public const string moveToBuildingTar = "moveToBuildingTar";
	public const string PathNoetsBuilding = "PathNoetsBuilding";
	public const string SummonCamera = "SummonCamera";
   
}
