using UnityEngine;

/// <summary>
/// A scene object a level places by hand (tower, gate, box, cage, air wall, world boss): its ID
/// names its config in the level file and its type says which unit SceneBuilder makes of it.
/// </summary>
public class Building : MonoBehaviour
{
	public string buildingID;
	public BuildingType buildingType;
	public CampEnum camp;
}
