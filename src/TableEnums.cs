// Enums the tables cast from numbers in the data; the values are the numbers the data uses.

/// <summary>
/// How a bonus applies to an attribute. The first three equal the buff add ways (a number, a
/// percent, a percent per number); attributionExperience also marks "not yet resolved".
/// </summary>
public enum SkillFunc
{
    attribution = 0,
    attrPercent = 1,
    attributionPercent = 2,
    attributionExperience = 3,
}

/// <summary>Which camp a skill may target, relative to the caster.</summary>
public enum TargetCampEnum
{
    Hostile = 0,
    Friendly = 1,
}

/// <summary>How a skill picks its targets within the camp.</summary>
public enum TargetSelectEnum
{
}

public enum TargetRechooseEnum
{
    NotRechoose = 0,
    Rechoose = 1,
}

/// <summary>What a player gives a skill when it casts it by hand.</summary>
public enum SkillInputEnum
{
}

public enum SkillInputParam
{
    Caster,
    Target,
    Crowd,
}

/// <summary>
/// Effect properties that are not attributes; numbered after AttributeEnum.ATTRIB_COUNT so a
/// buff's attribute slot can hold either.
/// </summary>
public enum EpsEnum
{
    AttackMoveGain = 33,
}

/// <summary>The kind of a level stage, from its "type" text.</summary>
public enum StageEnum
{
    Normal,
    FleeStart,
    FleeExit,
    ProtectStart,
    ProtectExit,
    MobFlush,
    Hold,
    Versus,
    Helper,
    HideHelper,
    BattleBorn,
}

/// <summary>The part of the world boss a "wb" element places.</summary>
public enum WorldBossPart
{
    BODY,
    LEFT,
    RIGHT,
    NONE,
}

/// <summary>When a level story plot or pop starts.</summary>
public enum PlotTrigEnum
{
}

/// <summary>Which side's avatar a story dialog shows.</summary>
public enum PopAvatar
{
}

public enum RecyclingType
{
}

public enum RecyclingObjType
{
}

public enum RecyclingObjRare
{
}

/// <summary>Guild posts whose count is limited by the guild level.</summary>
public enum GuildManageType
{
    SENIOR,
    VicePresidents,
}
