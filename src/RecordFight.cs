using System;
using System.Collections.Generic;

/// <summary>
/// One fight record as a record row shows it: when, won or lost, whether it can be replayed,
/// the rival; Init makes the row's texts.
/// </summary>
public class RecordFight
{
    public long time;
    public bool win;
    public bool playBack;
    public PvpRivalInfo RecordInfo = new PvpRivalInfo();
    public string winS;
    public string levelText;
    public string timeText;

    /// <summary>time is in seconds since 1970 (UTC).</summary>
    public void Init(PVPDesc desc)
    {
        desc.share = Text.getText("share");
        desc.watch = Text.getText("watch");
        winS = win ? "pvp_win" : "pvp_lose";
        levelText = Text.getText("Lv") + RecordInfo.level;
        timeText = DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
    }
}

/// <summary>The rival of a fight record: who, portrait and frame, power, the item taken, team.</summary>
public class PvpRivalInfo
{
    public string id;
    public int level;
    public string name;
    public string HeadSprite;
    public string QualitySprite = string.Empty;
    public int power;
    public int robItemId;
    public int robItemNum;
    public List<HeroDesc> team;

    public void teamListInfo(List<HeroDesc> team)
    {
        this.team = team;
    }
}

/// <summary>The texts of a record row's buttons.</summary>
public class PVPDesc
{
    public string share;
    public string watch;
}
