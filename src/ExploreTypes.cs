using System.Collections.Generic;

// Rows of the explore and occupy tables.

/// <summary>One adventure map (ExploreConfig).</summary>
public class ExploreInfo
{
    public string name;
    public string desc;
    public string mapName;
    public int mapid;
    public bool show;
    public ExploreLvlimit lvlimit;
    public ExploreTypelimit typelimit;
    /// <summary>The entry cost.</summary>
    public TaskAward award;
    public List<int> jobList;
    public List<ExploreTimeCount> timeList;
    public List<ExploreLvWeight> lvWeightList;
    public List<ExploreRareWeight> rawWeightList;
    public List<ExplorePercent> percentList;
}

public class ExploreLvlimit
{
    public int levelMin;
    public int levelMax;
}

public class ExploreTypelimit
{
    public int typeMin;
    public int typeMax;
}

public class ExploreTimeCount
{
    public int time;
    public int count;
}

public class ExploreLvWeight
{
    public int levelMin;
    public int levelMax;
    public int weight;
}

public class ExploreRareWeight
{
    public int rare;
    public int weight;
}

/// <summary>A band of the explore progress and what may drop in it.</summary>
public class ExplorePercent
{
    public int percentMin;
    public int percentMax;
    public List<DropPercent> dropPercentList;
}

public class DropPercent
{
    public TaskAward award;
    public int percent;
}

/// <summary>The rewards of one time step of an occupied level (OccupyAward).</summary>
public class TimeTaskAward
{
    public int time;
    public TaskAward TaskAward1;
    public TaskAward TaskAward2;
    public TaskAward TaskAward3;
}
