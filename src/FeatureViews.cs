// The screens the city buildings and the task list open, each opened by UIManager.openView<T>
// (a blank placeholder where its prefab is not shipped): their own code is not part of this
// program. Each one's close ("CloseBtn") puts it away, back to what lay under it.

public class FeatureView : UIViewBase
{
    void Awake()
    {
        closeOn("CloseBtn");
    }
}

/// <summary>A shop, opened with its MallTypeEnum.</summary>
public class ShopPanel : FeatureView { }

/// <summary>Card enchanting.</summary>
public class CardUIManager : FeatureView { }

/// <summary>The abyss (battle tree).</summary>
public class AofUIManager : FeatureView { }

public class DungeonUIManager : FeatureView { }

public class HeroTrialUIManager : FeatureView { }

public class EmailUIManager : FeatureView { }

/// <summary>The arena.</summary>
public class PvpData : FeatureView { }

/// <summary>The astral trial.</summary>
public class AstralSpecialData : FeatureView { }

/// <summary>Joining or founding a guild, for a player without one.</summary>
public class AddScriptForGetGuildUI : FeatureView { }

public class MyGuildUI : FeatureView { }

/// <summary>The heroes screen, opened on a HeroUIType page.</summary>
public class AddScriptForHeroUI : FeatureView { }

/// <summary>VIP and month cards.</summary>
public class VipUIManage : FeatureView { }

/// <summary>Buying gold, or (BuyCommon) stamina and the like, by DailyBuyType.</summary>
public class BuyGoldData : FeatureView { }

public class BuyCommon : FeatureView { }
