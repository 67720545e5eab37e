/// <summary>
/// Badge ids of the modules whose managers name them by type (friends use 3000-3004 and quests
/// 100-102 directly): a parent id, then its children.
/// </summary>
public enum RedDotType
{
    RDT_SIGN = 200,
    RDT_SUMMON = 400,
    RDT_SUMMON_ITEM = 401,
    RDT_SUMMON_DIAMOND = 402,
    RDT_SUMMON_EQUIP = 403,
}
