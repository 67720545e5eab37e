/// <summary>
/// Battle names for the slots of a unit's attribute array; each value is the AttributeEnum
/// index holding it (Health is the maximum, TotalDamage the current health).
/// </summary>
public enum HeroAttribute
{
	Health = AttributeEnum.ATTRIB_HPMAX,
	PhysicalAttackPower = AttributeEnum.ATTRIB_ATKP,
	MagicAttackPower = AttributeEnum.ATTRIB_ATKM,
	PhysicalDefense = AttributeEnum.ATTRIB_DEFP,
	MagicDefense = AttributeEnum.ATTRIB_DEFM,
	Dodge = AttributeEnum.ATTRIB_DODGE,
	CriticalDamageChance = AttributeEnum.ATTRIB_CRIT,
	CriticalDamageReduceChance = AttributeEnum.ATTRIB_CRIT_RES,
	PhysicalPenetrate = AttributeEnum.ATTRIB_PENETRATIONP,
	MagicPenetrate = AttributeEnum.ATTRIB_PENETRATIONM,
	AttackReduceCureRatio = AttributeEnum.ATTRIB_LEECHP,
	MagicReduceCureRatio = AttributeEnum.ATTRIB_LEECHM,
	DamageReduction = AttributeEnum.ATTRIB_DMG_RES,
	PenetrateRate = AttributeEnum.ATTRIB_IGNORE_DEFP,
	MagicPenetrateRate = AttributeEnum.ATTRIB_IGNORE_DEFM,
	DamagePhysicalReduction = AttributeEnum.ATTRIB_DMG_RES_P,
	DamageMagicalReduction = AttributeEnum.ATTRIB_DMG_RES_M,
	TreatmentRatio = AttributeEnum.ATTRIB_CURED,
	CriticalDamageRatio = AttributeEnum.ATTRIB_CRIT_RATE,
	TotalDamage = AttributeEnum.ATTRIB_HP,
	DamageShield = AttributeEnum.ATTRIB_ABSORB,
	Invincible = AttributeEnum.ATTRIB_INVINCIBLE,
	ImmPhysic = AttributeEnum.ATTRIB_IMMU_ATKP,
	ImmMagic = AttributeEnum.ATTRIB_IMMU_ATKM,
	DamageReflectRate = AttributeEnum.ATTRIB_DAMAGE_REFLECT,
}
