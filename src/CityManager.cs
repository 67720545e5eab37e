using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The city scene: its buildings (objects and camera spots) and the touch input on it.
/// </summary>
public class CityManager : MonoBehaviour
{
    public static CityManager Instance;
    public CityTouch cityTouch;
    public List<BuildingInfo> buildingInfoList = new List<BuildingInfo>();

    void Awake()
    {
        Instance = this;
        cityTouch = gameObject.AddComponent<CityTouch>();
    }

    /// <summary>
    /// The city as its scene holds it: the manager, then a building of each kind CityEvent has a
    /// case for (all but the Market) in a row, each with its camera spot before it.
    /// </summary>
    public static void create()
    {
        CityManager city = new GameObject("City").AddComponent<CityManager>();
        int i = 0;
        foreach (BuildingEnum type in Enum.GetValues(typeof(BuildingEnum)))
        {
            if (type == BuildingEnum.Market)
                continue;
            GameObject obj = new GameObject(type.ToString());
            obj.transform.parent = city.transform;
            obj.transform.position = new Vector3(20 * i++, 0, 0);
            obj.AddComponent<CityBuilding>().BuildingType = type;
            BuildingInfo info = new BuildingInfo(type, obj.name, type.ToString(), 10, Color.white, 1);
            info.obj = obj;
            info.cameraObj = new GameObject(type + "Camera");
            info.cameraObj.transform.parent = city.transform;
            info.cameraObj.transform.position = obj.transform.position + new Vector3(0, 10, -15);
            city.buildingInfoList.Add(info);
            obj.AddComponent<CityEvent>();
        }
    }

    /// <summary>The building of that kind, or null when the city has none.</summary>
    public BuildingInfo getBuildingInfo(BuildingEnum id)
    {
        return buildingInfoList.Find(info => info.id == id);
    }
}

/// <summary>
/// Finger input on the city (hover, down, up, which the buildings listen to) and the camera: it
/// goes to a tapped building's camera spot and opens the building's screen.
/// </summary>
public class CityTouch : MonoBehaviour
{
    public FingerHoverDetector fingerHoverDetector;
    public FingerDownDetector fingerDownDetector;
    public FingerUpDetector fingerUpDetector;

    void Awake()
    {
        fingerHoverDetector = gameObject.AddComponent<FingerHoverDetector>();
        fingerDownDetector = gameObject.AddComponent<FingerDownDetector>();
        fingerUpDetector = gameObject.AddComponent<FingerUpDetector>();
    }

    public void moveCameraToBuilding(CityEvent building)
    {
        BuildingInfo info = CityManager.Instance.buildingInfoList.Find(b => b.obj == building.gameObject);
        if (info != null && info.cameraObj != null)
        {
            Camera.main.transform.position = info.cameraObj.transform.position;
            Camera.main.transform.LookAt(building.transform.position);
        }
        building.openBuildingUI();
    }

    /// <summary>The camera turns to look at the object (the summon effect).</summary>
    public void cameraRotateAround(GameObject target)
    {
        Camera.main.transform.LookAt(target.transform.position);
    }
}

/// <summary>Opens the shop of a mall kind (the "ShopPanel" screen).</summary>
public static class ShopUitl
{
    public static void openShopPanelByType(MallTypeEnum mallType)
    {
        UIManager.inst.openView<ShopPanel>(mallType);
    }
}

/// <summary>Set while the main screen opens a buy screen of its own (not from another screen).</summary>
public static class Formula
{
    public static bool MainUI;
}

/// <summary>The special dungeons (fb) of the player.</summary>
public class SpecialFbManager
{
}
