using System.Collections.Generic;

/// <summary>The seven-day event's goals the campaign reports to: a count per goal.</summary>
public enum SevenDayType
{
    EctypeDouble,
}

/// <summary>The seven-day event: the counts the other parts report for its goals.</summary>
public class SevenDayManager
{
    private Dictionary<SevenDayType, int> condNums = new Dictionary<SevenDayType, int>();

    public void setSevenDayTabCondNumByType(SevenDayType type, int num)
    {
        condNums[type] = num;
    }
}
