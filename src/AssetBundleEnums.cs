/// <summary>
/// Enumerations that name asset-bundle groups by module, config, effects, sound and UI area, plus a
/// change kind and the kinds of download event. Every member takes its default value, counting up
/// from zero.
/// </summary>
enum ABchangeType {
	Add,
	Updata,
	Delete,
}

public enum ASSETBUNDLEMODULE {
	Start,
	MainCity,
	PVP,
	PVE,
	DragonTreasure,
	DragonTreasureUI,
	Plunder,
	WorldBoss,
}

public enum ASSETBUNDLE_CONFIG {
	Common,
	Localization,
	Normallevel,
	Speciallevel,
}

public enum ASSETBUNDLE_EFFECTS {
	Character_Skill,
	Common_Skill,
	Common_UI,
}

public enum ASSETBUNDLE_SOUND {
	BattleCommon,
	BG,
	HeroTalk,
	newbie,
	skill,
	ui,
}

/// <summary>
/// SummonResult loads its goods prefab through the summon member and its show and star panels
/// through Common.
/// </summary>
public enum ASSETBUNDLE_UI {
	Activity,
	AofUI,
	APP,
	Astral_Special,
	Buy,
	Bag,
	BattleUI,
	Broadcast,
	CardUI,
	ChatUI,
	CityTagUI,
	Common,
	CommonBgUI,
	CreateCharacter,
	Dialogue,
	DragonTreasure,
	Dungeons,
	Effects,
	EmailUI,
	Explore,
	FightUI,
	FriendUI,
	FristRecharge,
	GuildUI,
	HeroIcon,
	HeroTrial,
	HeroUI,
	Hint,
	InfoTipUI,
	Item,
	KOFPVP,
	Landing,
	LoadingUI,
	MainUI,
	PlunderUI,
	PvP,
	RankingUI,
	RecyclUI,
	SettingUI,
	Shop,
	SignIn,
	SkillIcon,
	Strengthen,
	summon,
	Task,
	UpGrade,
	Vip,
	WorldBoss,
	ResourcesBackUI,
	FlashSale,
	EverydayActivities,
	BattleMapUI,
	NewMessage,
}

public enum DownloadEventType {
	Progress,
	Finish,
	Error,
}
