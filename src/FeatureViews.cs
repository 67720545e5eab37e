// The screens the city buildings and the task list open, each opened by UIManager.openView<T>
// (a blank placeholder where its prefab is not shipped): their own code is not part of this
// program.

/// <summary>A shop, opened with its MallTypeEnum.</summary>
public class ShopPanel : UIViewBase { }

/// <summary>Card enchanting.</summary>
public class CardUIManager : UIViewBase { }

/// <summary>The abyss (battle tree).</summary>
public class AofUIManager : UIViewBase { }

public class DungeonUIManager : UIViewBase { }

public class HeroTrialUIManager : UIViewBase { }

public class EmailUIManager : UIViewBase { }

/// <summary>The arena.</summary>
public class PvpData : UIViewBase { }

/// <summary>The astral trial.</summary>
public class AstralSpecialData : UIViewBase { }

/// <summary>Joining or founding a guild, for a player without one.</summary>
public class AddScriptForGetGuildUI : UIViewBase { }

public class MyGuildUI : UIViewBase { }

/// <summary>The heroes screen, opened on a HeroUIType page.</summary>
public class AddScriptForHeroUI : UIViewBase { }

/// <summary>VIP and month cards.</summary>
public class VipUIManage : UIViewBase { }

/// <summary>Buying gold, or (BuyCommon) stamina and the like, by DailyBuyType.</summary>
public class BuyGoldData : UIViewBase { }

public class BuyCommon : UIViewBase { }
