using System.Collections.Generic;

// The elements a level file places (read by LevelDetailConfig.loadDetail).

/// <summary>A &lt;b&gt; box: what it drops and how much.</summary>
public class BoxConfig
{
    public string Id;
    public float param;
    public BoxDrop boxDrop;
}

/// <summary>A &lt;g&gt; gate and the mobs that come out of it.</summary>
public class GateConfig
{
    public string Id;
    public string tag;
    public LevelMob mobData;
    public List<LevelMob> carryMob = new List<LevelMob>();
}

/// <summary>A &lt;t&gt; tower and the mobs guarding it.</summary>
public class TowerConfig
{
    public string Id;
    public string tag;
    public LevelMob mobData;
    public BuildingType towerType;
    public List<LevelMob> guardMob = new List<LevelMob>();
}

/// <summary>A &lt;c&gt; cage and the unit held in it.</summary>
public class CageConfig
{
    public string Id;
    public LevelMob cageMob;
}

/// <summary>A &lt;w&gt; air wall.</summary>
public class AirwallConfig
{
    public string Id;
}

/// <summary>One star rule of a &lt;game&gt;: its kind and parameters.</summary>
public class StarConfig
{
    public GameStarEnum starType;
    public string[] param;
}

/// <summary>A chat bubble: who says what, when (ms) or at what health.</summary>
public class PopConfig
{
    public string tag;
    public string chat;
    public int time;
    public float hpNormal;
}

/// <summary>A &lt;wb&gt; world boss part.</summary>
public class WorldBossConfig
{
    public string Id;
    public WorldBossPart part;
    public LevelMob mobData;
}

/// <summary>An &lt;NPC&gt; standing in a world boss level.</summary>
public class WorldBossNPCConfig
{
    public string pos;
    public int jobId;
    public bool actionIdle;
    public string chatPop;
    public int angle;
}

/// <summary>The &lt;tbirth&gt; anchors and ranges of the teams that attack a world boss.</summary>
public class WorldBossTargetTeamConfig
{
    public string resurgencePos;
    public string endPos1;
    public string endPos2;
    public string beginBirth1;
    public string beginBirth2;
    public int jobMin;
    public int jobMax;
    public int evolveMin;
    public int evolveMax;
    public int levelMin;
    public int levelMax;
}
