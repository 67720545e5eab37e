/// <summary>Which game modules the player has opened, by the unlock table's conditions.</summary>
public static class PlayerModule
{
    /// <summary>The tip of what opens the module.</summary>
    public static void unlockTip(int moduleId)
    {
        UIManager.inst.getView<CommonTipView>().newTip(ModuleUnlockTable.getUnlockDesc(moduleId), 1.0f, true);
    }

    /// <summary>
    /// Open once the player's level reaches the module's level and the campaign has reached its
    /// normal level; a module without conditions is always open.
    /// </summary>
    public static bool isModuleUnlock(int moduleId)
    {
        int[] condition = ModuleUnlockTable.getUnlockCondition(moduleId);
        if (condition == null)
        {
            return true;
        }
        if (condition.Length >= 1 && Player.getPlayBaseInfo().lv < condition[0])
        {
            return false;
        }
        return condition.Length < 2 || Player.getPVEManager().finalNormalLevel >= condition[1];
    }
}
