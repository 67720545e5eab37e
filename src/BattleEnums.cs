/// <summary>
/// Enumerations for battle rules: skill acts and their triggers, arbitration results, attributes,
/// camps, attach points, buildings and related categories. Most count up from zero. AttributeEnum
/// and FIGHTPARDATA_FLAG set their numbers explicitly, and BuffGroupPattern starts at one.
/// </summary>
public enum ActEnum {
	AttackPhysical,
	AttackMagic,
	AttackIgnoreDefense,
	AOE,
	Heal,
	RageAdd,
	RageSub,
	MissileObject,
	JavelinObject,
	ArrowObject,
	BulletObject,
	ChannelObject,
	FollowObject,
	Rocket,
	Flyback,
	Action,
	Mute,
	Stun,
	BeatBack,
	BeatBounce,
	ShowEffect,
	Charge,
	ChargeBack,
	Taunt,
	Charm,
	Color,
	ColorSky,
	Cosplay,
	Scale,
	CommonEffect,
	Buff,
	AddTrigger,
	Periodic,
	Dot,
	Hot,
	Face,
	Batch,
	AddExperince,
	Blink,
	BlinkBack,
	Lightning,
	Sound,
	Probably,
	Aura,
	Shake,
	/// <summary>
	/// NONE is last, so its value, 45, is the number of acts before it; adding a member earlier in
	/// the list shifts NONE's value.
	/// </summary>
	NONE,
}

public enum ActTriggerMode {
	OnArrive,
	OnTime,
	OnCollide,
	OnMoveDistance,
	/// <summary>
	/// Count equals four, the number of modes declared before it.
	/// </summary>
	Count,
}

public enum ActorType {
	Normal,
	ActorGen,
	ActorSync,
}

public enum AncientWarType {
	PhysicalImmune,
	MagicImmune,
	GirlFight,
}

public enum ArbitrateResult {
	Invincible,
	ImmPhysic,
	ImmMagic,
	Missing,
	Dodge,
	Absorb,
	PhysicalDamage,
	MagicDamage,
	CriticalDamage,
	DamageReflect,
	DotDamage,
	Heal,
	HotHeal,
	AddBuff,
	AddHot,
	AddDot,
	LeechHp,
	AddRage,
	Kill,
	Dead,
	RestoreHealth,
	RestoreRage,
}

/// <summary>
/// Values 0 to 32 give one number per attribute. The trailing members reuse numbers:
/// ATTRIB_GROWABLE_COUNT and ATTRIB_ONELEVE_COUNT equal ATTRIB_DODGE, ATTRIB_BASE_COUNT equals
/// ATTRIB_HPMAX, and ATTRIB_NORMAL_COUNT equals ATTRIB_HP. Because aliases share a value, ToString
/// may return either name, and two aliases cannot both be case labels in one switch.
/// </summary>
public enum AttributeEnum {
	ATTRIB_HPMAX = 0,
	ATTRIB_ATKP = 1,
	ATTRIB_ATKM = 2,
	ATTRIB_DEFP = 3,
	ATTRIB_DEFM = 4,
	ATTRIB_DODGE = 5,
	ATTRIB_CRIT = 6,
	ATTRIB_CRIT_RES = 7,
	ATTRIB_PENETRATIONP = 8,
	ATTRIB_PENETRATIONM = 9,
	ATTRIB_HP_GEN = 10,
	ATTRIB_RAGE_GEN = 11,
	ATTRIB_LEECHP = 12,
	ATTRIB_LEECHM = 13,
	ATTRIB_DMG_RES = 14,
	ATTRIB_IGNORE_DEFP = 15,
	ATTRIB_IGNORE_DEFM = 16,
	ATTRIB_DMG_REBOUND = 17,
	ATTRIB_LESS_CD = 18,
	ATTRIB_DMG_RES_P = 19,
	ATTRIB_DMG_RES_M = 20,
	ATTRIB_CURE = 21,
	ATTRIB_CURED = 22,
	ATTRIB_CRIT_RATE = 23,
	ATTRIB_HP = 24,
	ATTRIB_NEG_FACTION = 25,
	ATTRIB_ABSORB = 26,
	ATTRIB_SILIENT = 27,
	ATTRIB_INVINCIBLE = 28,
	ATTRIB_IMMU_ATKP = 29,
	ATTRIB_IMMU_ATKM = 30,
	ATTRIB_RAGE = 31,
	ATTRIB_DAMAGE_REFLECT = 32,
	ATTRIB_COUNT = 33,
	ATTRIB_GROWABLE_COUNT = 5,
	ATTRIB_BASE_COUNT = 0,
	/// <summary>
	/// ATTRIB_NORMAL_COUNT, 24, equals ATTRIB_HP, so attributes 0 through 23 come before it.
	/// </summary>
	ATTRIB_NORMAL_COUNT = 24,
	ATTRIB_ONELEVE_COUNT = 5,
}

public enum AutoMoveType {
	None,
	Up,
	Down,
	Left,
	Right,
	LeftUp,
	LeftDown,
	RightUp,
	RightDown,
}

/// <summary>
/// Failure is zero, so a default-initialized BTCode reads as Failure.
/// </summary>
public enum BTCode {
	Failure,
	Success,
	Error,
	Running,
}

public enum BatchType {
	Targets,
	Position,
	Direction,
	None,
}

public enum BattleHeroEnum {
	PlayerHero,
	VIPHero,
	VersusHero,
	CageHero,
	HelperHero,
	MOB,
	LittleBoss,
	BigBoss,
}

public enum BattleHurtType {
	AttackPhysical,
	Gain,
	AttackMagic,
	CriticalR,
	NONE,
}

public enum BattleResult {
	Fail,
	OneStar,
	TwoStar,
	ThreeStar,
}

public enum BodyPositionEnum {
	Head,
	OverHead,
	Foot,
	Chest,
	Front,
	Weapon,
	Self,
	LeftHand,
	RightHand,
	EffectDam,
	RightEye,
	LeftEye,
	None,
}

public enum BoxDrop {
	Gold,
	Treasure,
	Random,
	Atkp,
	Atkm,
	HP,
	Mana,
	Defm,
	Defp,
	AtkSpeed,
	None,
}

/// <summary>
/// Numbering starts at one, so a zero BuffGroupPattern matches no named member.
/// </summary>
public enum BuffGroupPattern {
	maxValue = 1,
	useOld = 2,
	useNew = 3,
}

public enum BuildingType {
	Box,
	ArrowTower,
	LightningTower,
	IceTower,
	Barrier,
	Cage,
	AirWall,
	WorldBoss,
	WorldBossArm,
}

public enum CampEnum {
	CampBlue,
	CampRed,
	CampNeutral,
	NPC,
}

public enum CharDirEnum {
	Front,
	Back,
}

public enum CommonEffect {
	Absorb,
	Fired,
	Bleed,
	Healed,
	ShieldPhy,
	ShieldMagic,
	Freeze,
	Poisoned,
	Mute,
	Sleep,
	Stun,
	ImmunePhy,
	ImmuneMagic,
	Levelup,
	Banish,
	Stoned,
	Angry,
	None,
}

public enum CrushDegree {
	None,
	Light,
	Serious,
	Crush,
}

public enum EffectAttachMode {
	None,
	Attach,
	RotationNoAttach,
	AttachRotaionWithBone,
	AttachNoRotation,
}

public enum ElementType {
	None,
	Wind,
	Earth,
	Water,
	Fire,
}

/// <summary>
/// Flags run from one, zero is unnamed, and FIGHTPARDATA_FLAG_COUNT, 8, is one past the last flag.
/// </summary>
enum FIGHTPARDATA_FLAG {
	FIGHTPARDATA_FLAG_BATTLETYPE = 1,
	FIGHTPARDATA_FLAG_ACCURACY = 2,
	FIGHTPARDATA_FLAG_CRIT = 3,
	FIGHTPARDATA_FLAG_DMG = 4,
	FIGHTPARDATA_FLAG_PENETRATION = 5,
	FIGHTPARDATA_FLAG_DMGRES = 6,
	FIGHTPARDATA_FLAG_LEECHP = 7,
	FIGHTPARDATA_FLAG_COUNT = 8,
}
