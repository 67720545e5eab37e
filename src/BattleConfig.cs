/*
 * Reads the battle XML into static state: camera elements are sorted into named CameraSetting
 * slots by their tag, and kv elements fill a string map. The many properties are thin readers over
 * that map, returning the raw string for a key, or for four of them an integer converted through
 * StringUtil.integer. Everything is empty or null until load runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;

public static class BattleConfig
{
    /// <summary>
    /// Raw key to value strings from kv elements; keys are matched case-sensitively, exactly as
    /// written in the file.
    /// </summary>
    private static Dictionary<string, string> kvPairs = new Dictionary<string, string>();

    /// <summary>
    /// Each camera slot stays null if the file has no camera element with the matching tag.
    /// </summary>
    public static CameraSetting cameraStart;
    public static CameraSetting cameraDefault;
    public static CameraSetting cameraCloseup;
    public static CameraSetting cameraCloseupStart;
    public static CameraSetting cameraCloseupEnd;
    public static CameraSetting cameraCloseupGate;
    public static CameraSetting cameraHelper;

    public static void load()
    {
        XmlDocument doc = XmlLoad.resourceXmlLoad("config/Common/battle");

        // GetElementsByTagName finds camera elements at any depth, in document order.
        XmlNodeList ls = doc.GetElementsByTagName("camera");
        for (int i = 0; i < ls.Count; ++i)
        {
            CameraSetting cs = CameraSetting.readCameraSetting(ls[i]);
            if (cs == null || cs.tag == null)
                continue;

            // Tags compare case-insensitively; an unknown tag is ignored, and a later element with
            // the same tag replaces the earlier one.
            switch (cs.tag.ToLower())
            {
                case "start":
                    cameraStart = cs;
                    break;
                // "normal" fills cameraDefault, and further down "gate" fills cameraCloseupGate,
                // so field names do not match tags one to one.
                case "normal":
                    cameraDefault = cs;
                    break;
                case "closeup":
                    cameraCloseup = cs;
                    break;
                case "closeupstart":
                    cameraCloseupStart = cs;
                    break;
                case "closeupend":
                    cameraCloseupEnd = cs;
                    break;
                case "gate":
                    cameraCloseupGate = cs;
                    break;
                case "helper":
                    cameraHelper = cs;
                    break;
            }
        }

        // kv elements are likewise gathered from any depth, independently of where the camera
        // elements sit.
        XmlNodeList nodes = doc.GetElementsByTagName("kv");
        foreach (XmlNode node in nodes)
        {
            XmlElement ele = node as XmlElement;
            if (ele == null)
                continue;

            string key = ele.GetAttribute("key");
            string value = ele.GetAttribute("value");
            if (key != null && value != null)
            {
                // Add throws on a repeated key, so each key may appear once in the file and load
                // may run only once.
                kvPairs.Add(key, value);
            }
        }
    }

    /// <summary>
    /// Returns null for a key that was not loaded; callers of the string properties receive that
    /// null unchanged.
    /// </summary>
    public static string value(string key)
    {
        string val;
        if (kvPairs.TryGetValue(key, out val))
            return val;

        return null;
    }

    /// <summary>
    /// Each string property passes one fixed key to value, so a key renamed in the file makes that
    /// property return null.
    /// </summary>
    public static string LightningTowerId
    {
        get { return value("lightningTowerId"); }
    }

    public static string PhysicalTowerId
    {
        get { return value("physicalTowerId"); }
    }

    public static string IceTowerId
    {
        get { return value("iceTowerId"); }
    }

    public static string GateJobId
    {
        // Reads the key "gateId".
        get { return value("gateId"); }
    }

    public static string BuffSkillHP
    {
        get { return value("buffSkillHP"); }
    }

    public static string BuffSkillMana
    {
        get { return value("buffSkillMana"); }
    }

    public static string BuffSkillAtkp
    {
        get { return value("buffSkillAtkp"); }
    }

    public static string BuffSkillAtkm
    {
        get { return value("buffSkillAtkm"); }
    }

    public static string BuffSkillDefp
    {
        get { return value("buffSkillDefp"); }
    }

    public static string BuffSkillDefm
    {
        get { return value("buffSkillDefm"); }
    }

    public static string BuffSkillAtkspd
    {
        get { return value("buffSkillAtkspd"); }
    }

    public static string CharBodyWidth
    {
        get { return value("charBodyWidth"); }
    }

    public static string CharColliderRadius
    {
        get { return value("charColliderRadius");}
    }

    public static string TowerBodyWidth
    {
        get { return value("towerBodyWidth");}
    }

    public static string GateBodyWidth
    {
        get { return value("gateBodyWidth");}
    }

    public static string AlertDistance
    {
        get { return value("alertDistance"); }
    }

    public static string StageTriggerDistance
    {
        get { return value("stageTriggerDistance"); }
    }

    public static string BattleRadius
    {
        get { return value("battleRadius"); }
    }

    public static string CameraShakeRange
    {
        get { return value("cameraShakeRange"); }
    }

    public static string LevelLimit
    {
        get { return value("levelLimit"); }
    }

    public static string OverTankHatred
    {
        get { return value("overTankHatred"); }
    }

    public static string TankHatredAddition
    {
        get { return value("tankHatredAddition"); }
    }

    public static string MultipleEntry
    {
        get { return value("multipleEntry"); }
    }

    public static string FootstepVolumn
    {
        get { return value("footstepVolumn"); }
    }

    /// <summary>
    /// Reads the key "startCameraTime", not a key matching the property name.
    /// </summary>
    public static string BattleStartCameraTime
    {
        get { return value("startCameraTime"); }
    }

    public static string BossChant
    {
        get { return value("bossChant"); }
    }

    public static string HoldPositonTime
    {
        get { return value("holdPositionTime"); }
    }

    public static string AlwaysLevelPlot
    {
        get { return value("alwaysLevelPlot"); }
    }

    public static string LockCamera
    {
        get { return value("lockCamera"); }
    }

    /// <summary>
    /// These four integer properties pass through StringUtil.integer, which receives null when the
    /// key is missing.
    /// </summary>
    public static int MaxNameLength
    {
        get { return StringUtil.integer(value("maxNameLength")); }
    }

    public static int MaxGuildNameLength
    {
        get { return StringUtil.integer(value("maxGuildNameLength")); }
    }

    public static int MaxChatLength
    {
        get { return StringUtil.integer(value("maxChatLength")); }
    }

    public static int MaxGuildManifestoLength
    {
        get { return StringUtil.integer(value("maxGuildManifestoLength")); }
    }

    public static string FightShowChatUI
    {
        get { return value("fightShowChatUI"); }
    }

    public static string IsOpenLevelOccupy
    {
        get { return value("isOpenLevelOccupy"); }
    }
}
