/*
 * Tags a scene object with the kind of building it represents.
 */
using UnityEngine;

public class CityBuilding : MonoBehaviour
{
    public BuildingEnum BuildingType;
}
