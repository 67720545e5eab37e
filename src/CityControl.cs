/*
 * Holds per-building settings and scene references, and one shared city state with a first-run
 * flag and a virtual player list.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.UI;

public class BuildingInfo
{
    public BuildingEnum id;
    public bool isOpen;
    public string objName;
    public string tag;
    public float height;
    public Color highlightColor;
    public float beTargetWeight;
    public GameObject obj;
    public GameObject cameraObj;
    public List<GameObject> buildingPathNoteList;
    /// <summary>
    /// tag holds the text looked up for m_key; obj and cameraObj start null, and the path list
    /// starts empty.
    /// </summary>
    public BuildingInfo(BuildingEnum m_id, string m_objName, string m_key, float m_height, Color m_hightlightColor, float m_beTargetWeight,bool open = true)
    {
        id = m_id;
        isOpen = open;
        objName = m_objName;
        tag = Text.getText(m_key);
        height = m_height;
        highlightColor = m_hightlightColor;
        beTargetWeight = m_beTargetWeight;
        obj = null;
        buildingPathNoteList = new List<GameObject>();
    }
}

public class CityManagerData
{
    public bool bIsFirst;
    public List<VirtualPlayerData> virtualPlayerDataList;

    private CityManagerData()
    {
        bIsFirst = true;
    }

    /// <summary>
    /// The private constructor makes this the sole instance; virtualPlayerDataList stays null until
    /// something assigns it.
    /// </summary>
    public static readonly CityManagerData Instance = new CityManagerData();
}
