/*
 * Holds camera placement data read from XML and turns drag input into orbit moves around a point
 * in the scene. CameraSetting.readCameraSetting builds a setting from one element. It fills a
 * CameraOffset with position, Euler angles and field of view, and a CameraDrag with zoom and two
 * rotation amounts. CameraDrag.offsetCamera orbits a default camera around the point where its
 * view ray meets a horizontal plane, and revertCameraDefaultPosition applies the negated moves to
 * the current main camera. LoadingTipConfig keeps tips and pictures per level in static
 * dictionaries and picks a random picture for a level.
 */
using System.Collections.Generic;
using System.Xml;

public  class CameraSetting
{
    public string tag;
    public CameraOffset offset = new CameraOffset();
    public CameraDrag drag = new CameraDrag();

    public CameraSetting()
    {
    }

    /// <summary>
    /// Returns null for a node that is not an element, such as a comment or text. The offset, euler
    /// and fov attributes are always read. zoom, vrot and hrot are read only when present, so
    /// absent ones keep the CameraDrag defaults of 1 for zoom and 0 for both moves.
    /// </summary>
    public static CameraSetting readCameraSetting(XmlNode node)
    {
        XmlElement element = node as XmlElement;
        if (element == null)
        {
            return null;
        }
        CameraSetting setting = new CameraSetting();
        setting.tag = element.GetAttribute("tag");
        setting.offset.offset = converVector(element.GetAttribute("offset"));
        setting.offset.euler = converVector(element.GetAttribute("euler"));
        setting.offset.fov = XmlLoad.convertFloat(element.GetAttribute("fov"));

        if (element.HasAttribute("zoom"))
        {
            setting.drag.cameraZoom = XmlLoad.convertFloat(element.GetAttribute("zoom"));
        }
        if (element.HasAttribute("vrot"))
        {
            setting.drag.cameraVerticalMove = XmlLoad.convertFloat(element.GetAttribute("vrot"));
        }
        if (element.HasAttribute("hrot"))
        {
            setting.drag.cameraHorizonMove = XmlLoad.convertFloat(element.GetAttribute("hrot"));
        }

        return setting;
    }

    /// <summary>
    /// Parses comma-separated x,y,z text through XmlLoad.convertFloat, so "1,2.5,0" gives (1, 2.5,
    /// 0). Any string that does not split into exactly three parts, including a missing attribute,
    /// gives Vector3.zero.
    /// </summary>
    public static UnityEngine.Vector3 converVector(string str)
    {
        string[] posElement = str.Split(new char[] { ',' });
        if (posElement.Length != 3)
        {
            return UnityEngine.Vector3.zero;
        }
        return new UnityEngine.Vector3(XmlLoad.convertFloat(posElement[0]),
            XmlLoad.convertFloat(posElement[1]), XmlLoad.convertFloat(posElement[2]));

    }

    /// <summary>
    /// Copies the values into the fresh CameraOffset and CameraDrag objects that the new setting
    /// owns, so changing the clone's offset or drag leaves this setting as it was.
    /// </summary>
    public CameraSetting Clone()
    {
        CameraSetting cs = new CameraSetting();
        cs.offset.offset = offset.offset;
        cs.offset.euler = offset.euler;
        cs.offset.fov = offset.fov;
        cs.drag.cameraHorizonMove = drag.cameraHorizonMove;
        cs.drag.cameraVerticalMove = drag.cameraVerticalMove;
        cs.drag.cameraZoom = drag.cameraZoom;
        return cs;
    }
}

public class CameraDrag
{
    public float cameraHorizonMove;
    public float cameraVerticalMove;
    public float cameraZoom = 1f;

    public CameraDrag()
    {
    }

    /// <summary>
    /// Finds the pivot where the default camera's forward ray meets a horizontal plane at height
    /// SceneConst.lengthUnit(2f) + offsetTarget.y. It turns the camera-to-pivot offset about a
    /// horizontal axis by the vertical angle and about world up by the horizontal angle, then
    /// scales the distance by cameraZoom. Each move unit is 60 degrees: cameraHorizonMove 0.5 yaws
    /// by 30 degrees, cameraVerticalMove 0.5 turns by -30 degrees, and zoom 0.5 halves the
    /// distance.
    /// </summary>
    public CameraPosition offsetCamera(UnityEngine.Vector3 offsetTarget, CameraPosition defaultCamera)
    {
        UnityEngine.Ray ray = new UnityEngine.Ray(defaultCamera.position, defaultCamera.rotation * UnityEngine.Vector3.forward);
        UnityEngine.Plane plane = new UnityEngine.Plane(UnityEngine.Vector3.up, -(SceneConst.lengthUnit(2f) + offsetTarget.y));
        UnityEngine.Vector3 position = BSCommon.PlaneRayIntersection(plane, ray);
        UnityEngine.Vector3 offset = defaultCamera.position - position;
        UnityEngine.Vector3 hAxis = UnityEngine.Vector3.Cross(offset, UnityEngine.Vector3.up);
        float vertical = ((this.cameraVerticalMove) * -60f);
        float horizon = this.cameraHorizonMove * 60f;
        CameraPosition res = new CameraPosition();
        res.position = UnityEngine.Quaternion.AngleAxis(horizon, UnityEngine.Vector3.up) * UnityEngine.Quaternion.AngleAxis(vertical, hAxis) * offset + position;
        // The orientation is rebuilt from Euler angles with the same pitch and yaw shifts and with
        // roll forced to 0.
        res.rotation = UnityEngine.Quaternion.Euler(defaultCamera.rotation.eulerAngles.x + vertical, defaultCamera.rotation.eulerAngles.y + horizon, 0f);
        res.fov = defaultCamera.fov;
        UnityEngine.Vector3 zoffset = res.position - position;
        res.position = position + zoffset * this.cameraZoom;

        return res;
    }


    /// <summary>
    /// Starts from the current main camera, not a stored default. It finds the pivot the same way,
    /// with the plane built from SceneConst.lengthUnit(-2f) and offsetTarget.y, and divides the
    /// pivot distance by cameraZoom to undo the zoom. It then turns by the negated angles and
    /// subtracts them from pitch and yaw, and takes the main camera's current field of view.
    /// </summary>
    public CameraPosition revertCameraDefaultPosition(UnityEngine.Vector3 offsetTarget)
    {
        CameraPosition cameraP = CameraPosition.getCurrentMain();
        UnityEngine.Ray ray = new UnityEngine.Ray(cameraP.position, UnityEngine.Camera.main.transform.forward);
        UnityEngine.Plane plane = new UnityEngine.Plane(UnityEngine.Vector3.up, (SceneConst.lengthUnit(-2f) - offsetTarget.y));
        UnityEngine.Vector3 position = BSCommon.PlaneRayIntersection(plane, ray);
        UnityEngine.Vector3 zoffset = cameraP.position - position;
        cameraP.position = position + zoffset / this.cameraZoom;
        UnityEngine.Vector3 offset = cameraP.position - position;
        UnityEngine.Vector3 axis = UnityEngine.Vector3.Cross(offset, UnityEngine.Vector3.up);
        float vertical = (this.cameraVerticalMove) * -60f;
        float horizon = this.cameraHorizonMove * 60f;

        CameraPosition res = new CameraPosition();
        res.position = UnityEngine.Quaternion.AngleAxis(-horizon, UnityEngine.Vector3.up) * UnityEngine.Quaternion.AngleAxis(-vertical, axis) * offset + position;
        res.rotation = UnityEngine.Quaternion.Euler(cameraP.rotation.eulerAngles.x - vertical, cameraP.rotation.eulerAngles.y - horizon, 0f);
        res.fov = UnityEngine.Camera.main.fov;
        return res;
    }
}

public class LoadingTipConfig
{

    public static int pictureIndex = 0;

    public LoadingTipConfig()
    {
    }
    private static Dictionary<int, System.Collections.Generic.List<string>> loadingTips = new Dictionary<int, System.Collections.Generic.List<string>>();
    private static Dictionary<int, System.Collections.Generic.List<string>> loadingPicture = new Dictionary<int, System.Collections.Generic.List<string>>();

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/tips");
        XmlNode rootNode = doc.GetElementsByTagName("root")[0];
        foreach (XmlNode node in rootNode)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
            {
                continue;
            }
            int tlevel = XmlLoad.convertInt(element.GetAttribute("lv"));
            string tip = element.GetAttribute("tips");
            string texture = element.GetAttribute("picture");
            AddOneTipToDic(tlevel, tip, texture);
        }
    }

    /// <summary>
    /// A tip is always stored, even an empty one, but its picture is added only when the string is
    /// non-empty, so a level can hold more tips than pictures.
    /// </summary>
    public static void AddOneTipToDic(int level, string tip, string picture)
    {
        if (loadingTips.ContainsKey(level))
        {
            loadingTips[level].Add(tip);
            if (!string.IsNullOrEmpty(picture))
            {
                loadingPicture[level].Add(picture);
            }
        }
        else
        {
            List<string> strList = new List<string>();
            List<string> picList = new List<string>();
            strList.Add(tip);
            if (!string.IsNullOrEmpty(picture))
            {
                picList.Add(picture);
            }
            loadingTips.Add(level, strList);
            loadingPicture.Add(level, picList);
        }
    }

    public static string getDurable(int level)
    {
        return string.Empty;
    }

    /// <summary>
    /// Levels below 1 are treated as 1. Pictures from every level up to and including the given one
    /// are pooled, one is chosen at random, and its position in that pool is kept in pictureIndex.
    /// With pictures {1:[a], 2:[b,c], 5:[d]} and level 3, the choice is among a, b and c. Returns
    /// null when the pool is empty.
    /// </summary>
    public static string GetTipsByLevel(int level)
    {
        if (level <= 0)
        {
            level = 1;
        }

        List<string> adapterTips = new List<string>();
        List<string> adapterPictures = new List<string>();
        foreach (KeyValuePair<int, System.Collections.Generic.List<string>> tipsPerLevel in loadingTips)
        {
            if (tipsPerLevel.Key <= level)
            {
                foreach (string tip in tipsPerLevel.Value)
                {
                    adapterTips.Add(tip);
                }
            }

        }
        foreach (KeyValuePair<int, System.Collections.Generic.List<string>> pictureListPerLevel in loadingPicture)
        {
            if (pictureListPerLevel.Key <= level)
            {
                foreach (string pic in pictureListPerLevel.Value)
                {
                    adapterPictures.Add(pic);
                }
            }
        }

        if (adapterTips.Count > 0)
        {
            int randomIndex = UnityEngine.Random.Range(0, adapterTips.Count);
        }
        if (adapterPictures.Count > 0)
        {
            int randomIndex = UnityEngine.Random.Range(0, adapterPictures.Count);
            pictureIndex = randomIndex;
            return adapterPictures[randomIndex];

        }
        else
        {
            return null;
        }
    }
}
