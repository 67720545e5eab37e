using System;
using System.Collections.Generic;

/// <summary>
/// The free-summon countdowns, one per summon kind. The start drives it each frame through
/// update; an action runs once when its countdown reaches zero.
/// </summary>
public class TimeCount
{
    public static readonly TimeCount Instance = new TimeCount();

    private class Countdown
    {
        public float secondsLeft;
        public Action action;
    }

    private Dictionary<SummonType, Countdown> countdowns = new Dictionary<SummonType, Countdown>();

    public void startSummonItem()
    {
        start(SummonType.summonItem);
    }

    public void timingSummonItemAction(int seconds, Action action)
    {
        timing(SummonType.summonItem, seconds, action);
    }

    public void startSummonDiamond()
    {
        start(SummonType.summonDiamond);
    }

    public void timingSummonDiamondAction(int seconds, Action action)
    {
        timing(SummonType.summonDiamond, seconds, action);
    }

    public void startSummonEquip()
    {
        start(SummonType.summonEquip);
    }

    public void timingSummonEquipAction(int seconds, Action action)
    {
        timing(SummonType.summonEquip, seconds, action);
    }

    // A new countdown of the kind replaces a running one, whose action then never runs.
    private void start(SummonType type)
    {
        countdowns[type] = new Countdown();
    }

    private void timing(SummonType type, int seconds, Action action)
    {
        Countdown countdown;
        if (!countdowns.TryGetValue(type, out countdown))
        {
            Log.error("TimeCount", "no countdown started for " + type);
            return;
        }
        countdown.secondsLeft = seconds;
        countdown.action = action;
    }

    /// <summary>Counts every running countdown down by the time passed and runs those that end.</summary>
    public void update(float seconds)
    {
        List<SummonType> ended = new List<SummonType>();
        foreach (KeyValuePair<SummonType, Countdown> countdown in countdowns)
        {
            countdown.Value.secondsLeft -= seconds;
            if (countdown.Value.secondsLeft <= 0)
            {
                ended.Add(countdown.Key);
            }
        }
        foreach (SummonType type in ended)
        {
            Action action = countdowns[type].action;
            countdowns.Remove(type);
            if (action != null)
            {
                action();
            }
        }
    }
}
