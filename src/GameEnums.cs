/// <summary>
/// Enumerations for accounts, activities, bag, buildings, client state, mail, equipment and
/// exploration. AccountType, ActivityCondType, EmailAwardType, EmailType and EquipPos set explicit
/// numbers; the others count up from zero.
/// </summary>
public enum AccountType {
	ANONYMOUS = 0,
	REGISTERED = 1,
	SINA_WEIBO = 2,
	QQ = 3,
	QQ_WEIBO = 4,
	ND91 = 5,
	/// <summary>
	/// Values jump from 5 to 11, so numbers 6 through 10 name no account type.
	/// </summary>
	TYPE1 = 11,
	TYPE2 = 12,
	TYPE3 = 13,
	TYPE4 = 14,
	TYPE5 = 15,
	TYPE6 = 16,
	TYPE7 = 17,
	TYPE8 = 18,
	TYPE9 = 19,
	TYPE10 = 20,
}

public enum ActivityCondType {
	ge = 1,
	geAndL = 2,
	/// <summary>
	/// There are two value ranges, 1 and 2, then 100 through 105; other numbers name no condition.
	/// </summary>
	achieveOne = 100,
	openFund = 101,
	forRare = 102,
	forItem = 103,
	usedCurrency = 104,
	addCurrency = 105,
}

public enum AtlasUIEnum {
	Hero,
	Equip,
}

public enum BackCountType {
	Once,
	All,
}

public enum BagOperateEnum {
	Add,
	Update,
	Remove,
}

public enum BagShowType {
	All,
	Consumables,
	Equip,
	AdvancedEquip,
	SoulStone,
	Shard,
	Card,
}

public enum BattleMapOpenType {
	OpenCurrent,
	OpenFinalNormal,
	OpenFinalElite,
	OpenLevelId,
	OpenLevelMap,
	TipLevelId,
}

public enum BuildingEnum {
	Enchant,
	NormalMall,
	BattleTree,
	Dungeons,
	TourMall,
	Summon,
	Mail,
	AlienBattle,
	BlackMall,
	HeroTrial,
	Guild,
	Pvp,
	GodsTower,
	Gate,
	Market,
}

public enum CheckState {
	Checking,
	CheckError,
	CheckOk,
}

public enum ClientState {
	Start,
	AuthUserOK,
	ConnectToGameServer,
	NeedCreatePlayer,
	LoginGameServer,
	NewbieLoginGameServer,
	PlayerDataLoaded,
	NewbiePlayerDataLoaded,
	NewbieGuaiding,
	StartLoadCity,
	CityLoaded,
}

public enum DGRecordType {
	Start,
	End,
	AssistEnd,
	Guard,
	Rob,
	Reject,
}

public enum DailyBuyType {
	stamina,
	skillPoint,
	gold,
	pvpTimes,
	eliteLevelTimes,
	battleTickets,
	robFlag,
}

public enum DragonRequestType {
	Friend,
	Guild,
}

public enum EmailAwardType {
	awardGoldMoney = 1,
	awardPower = 2,
	awardFriend = 3,
	awardDiamond = 4,
	awardPvpMoney = 5,
	awardAstralSpecialMoney = 6,
	awardProp = 7,
	awardSpecialMoney = 8,
	awardSocietyMoney = 9,
}

public enum EmailType {
	SystemAnnexsEmail = 1,
	SystemNoticeEmail = 2,
}

public enum EntanglementType {
	Equip,
	Hero,
}

public enum EquipCellEnum {
	Weapon,
	Helmet,
	Armor,
	Ring,
	ArtifLeft,
	ArtifRight,
}

public enum EquipPos {
	/// <summary>
	/// None is -1 and Weapon is 0. Start equals Weapon, AdvancedEquipStart equals Artifact at 4,
	/// and Count, 6, is one past Rune. Aliased names share a value, so ToString may return either.
	/// </summary>
	None = -1,
	Weapon = 0,
	Helmet = 1,
	Armor = 2,
	Jewel = 3,
	Artifact = 4,
	Rune = 5,
	Count = 6,
	Start = 0,
	AdvancedEquipStart = 4,
}

public enum EquipmentRare {
	White,
	Green,
	Blue,
	Purple,
	Orange,
}

/// <summary>
/// Purple is 2 here but 3 in EquipmentRare, since this enum has no White member, so the two
/// numberings differ.
/// </summary>
public enum ExclusiveRareEnum {
	green,
	blue,
	Purple,
	Orange,
}

public enum ExploreState {
	Started,
	Finish,
	NotStarted,
	/// <summary>
	/// Ing shares Started's value, zero, so the two names compare equal and a default ExploreState
	/// is Started.
	/// </summary>
	Ing = Started,
}
