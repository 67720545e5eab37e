/// <summary>The summon kinds, as the summontype column of config/Common/summoncost numbers them.</summary>
public enum SummonType
{
    summonItem = 1,
    summonDiamond = 2,
    summonEquip = 3,
}
