/*
 * Keeps the player's PVE campaign progress in two parallel lists of maps, one for normal and one
 * for elite, each holding per-level challenge, purchase and star data plus a per-map star-award
 * record. The constructor fills both lists with zeroed entries, and setPlayerPVEData then
 * overwrites them from the server's GetPVEData reply. Network helpers send requests and apply the
 * replies in callbacks: sweeps, star-award claims and helper lists. Each reply updates shared
 * state such as sweepLevel or helperList before firing its matching delegate. Lookups, star totals
 * and the level-open check read the same lists, together with the furthest-level properties whose
 * setters keep finalNormalMap and finalEliteMap in step.
 */
using System.Collections.Generic;

public class PVEManager
{
    /// <summary>
    /// Slot k holds the map whose mapIndex is k+1; setPlayerPVEData indexes by mapId - 1 and relies
    /// on this order.
    /// </summary>
    private List<PVEMap> normalMapList = new List<PVEMap>();
    private List<PVEMap> eliteMapList = new List<PVEMap>();

    /// <summary>
    /// Becomes true only after a successful GetPVEData reply has been applied; a failed request
    /// leaves it false.
    /// </summary>
    public bool bGetInitData = false;
    public int finalNormalMap;
    public int finalEliteMap;

    //构造函数
    public PVEManager()
    {
        // Maps are numbered from 1 to g_nPveMaxMap and created up front, so lookups and the index
        // arithmetic in setPlayerPVEData find entries before any server data arrives.
        for (int i = 1; i <= FormulaTable.g_nPveMaxMap; i++)
        {           
            //初始化
            PVEMap normalMap = new PVEMap();
            normalMap.mapIndex = i;
            normalMap.finishedNum = 0;
            normalMap.levelInfo = new List<LevelInfo>();
            normalMap.levelStarAwardInfo = new LevelStarAwardInfo();
            normalMap.levelStarAwardInfo.areaId = i;
            // Every normal map gets 18 levels with id 10000 + map*100 + j, so map 2 level 5 is
            // 10205, stored at list position j-1.
            for (int j = 1; j <= 18; j++)
            {
                LevelInfo level = new LevelInfo();
                level.levelId = 10000 + i * 100 + j;
                level.resetNum = 0;
                level.challengeNum = 0;
                level.maxResetNum = 0;
                level.star = 0;
                normalMap.levelInfo.Add(level);
            }
            normalMapList.Add(normalMap);


            PVEMap eliteMap = new PVEMap();
            eliteMap.mapIndex = i;
            eliteMap.finishedNum = 0;
            eliteMap.levelInfo = new List<LevelInfo>();
            eliteMap.levelStarAwardInfo = new LevelStarAwardInfo();
            eliteMap.levelStarAwardInfo.areaId = i;
            // Elite maps get only every third index (3, 6, ..., 18), giving six levels; map 2
            // yields 20203, 20206 ... 20218, with index j stored at position j/3 - 1.
            for (int j = 3; j <= 18; j += 3)
            {
                LevelInfo level = new LevelInfo();
                level.levelId = 20000 + i * 100 + j;
                level.resetNum = 0;
                level.challengeNum = 0;
                level.maxResetNum = 0;
                level.star = 0;
                eliteMap.levelInfo.Add(level);
            }
            eliteMapList.Add(eliteMap);
        } 
    }

    private int resetCount = 0;  
    /// <summary>
    ///   //获取玩家PVE信息
    /// </summary>   
    public void tryGetPVEData()
    {
        NetworkMsg.getPVEData(delegate (object resp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetBagData(), failed,errCode: " + errCode);
                return;
            }

            // The reply is applied before the flag is set, so anyone polling bGetInitData sees
            // fully populated lists.
            setPlayerPVEData((Protocol.GetPVEDataResp)resp);
            bGetInitData = true;
        });
    }

    //设置玩家信息
    public void setPlayerPVEData(Protocol.GetPVEDataResp pveInfo)
    {
        // Assigning through the property runs its setter, which recomputes finalNormalMap; that is
        // why the explicit finalNormalMap = 1 below follows the 10100 default.
        finalNormalLevel = pveInfo.finalNormalLevelId;
        if (finalNormalLevel == 0)
        {
            finalNormalLevel = 10100;
            // 解决第一次显示为GM ZONE的问题
            finalNormalMap = 1;
        }
        else
            finalNormalMap = PVELevelId.parse(LevelTable.getNextIZoneLevelId(finalNormalLevel)).mapId;
        finalEliteLevel = pveInfo.finalEliteLevelId;
        if (finalEliteLevel == 0)
        {
            finalEliteLevel = 20100;
            // 解决第一次显示为GM ZONE的问题
            finalEliteMap = 1;
        }
        else
            finalEliteMap = PVELevelId.parse(LevelTable.getNextIZoneLevelId(finalEliteLevel)).mapId;
        // A nonzero FormulaTable value replaces the server value. These assignments must come
        // after the server values so that they win.
        // The level's setter recomputes its map, so the map override comes after it.
        if (FormulaTable.g_nPveFinalNormalLevel != 0)
            finalNormalLevel = FormulaTable.g_nPveFinalNormalLevel;
        if (FormulaTable.g_nPveFinalNormalMap != 0)
            finalNormalMap = FormulaTable.g_nPveFinalNormalMap;
        if (FormulaTable.g_nPveFinalEliteLevel != 0)
            finalEliteLevel = FormulaTable.g_nPveFinalEliteLevel;
        if (FormulaTable.g_nPveFinalEliteMap != 0)
            finalEliteMap = FormulaTable.g_nPveFinalEliteMap;

        // Server entries overwrite the placeholders in place. The slot comes from the parsed id,
        // so a level whose index is 5 on map 2 goes to normalMapList[1].levelInfo[4].
        foreach (Protocol.LevelInfoProto lip in pveInfo.normalLevelsInfo)
        {
            PVELevelId levelId = PVELevelId.parse(lip.levelId);
            //获取Level所在Map
            PVEMap map = normalMapList[levelId.mapId - 1];
            if (map == null)
                continue;
            // A slot emptied to null is replaced by a fresh LevelInfo and then filled from the
            // reply.
            LevelInfo level = map.levelInfo[levelId.indexInMap - 1];
            if (level == null)
            {
                level = new LevelInfo();
                map.levelInfo[levelId.indexInMap - 1] = level;
            }
            level.levelId = lip.levelId;
            level.star = lip.star;
            level.challengeNum = lip.challengeNum;
            // The server's buy counts are stored as the local reset counts.
            level.resetNum = lip.buyNum;
            level.maxResetNum = lip.maxBuyNum;
            level.maxTime = lip.maxChallengeNumByDefault; 
        }

        foreach (Protocol.LevelInfoProto lip in pveInfo.eliteLevelsInfo)
        {
            PVELevelId levelId = PVELevelId.parse(lip.levelId);
            //获取Level所在Map
            PVEMap map = eliteMapList[levelId.mapId - 1];
            if (map == null)
                continue;
            // Elite indices are multiples of 3, so index 9 maps to slot 9/3 - 1 = 2, the same slot
            // the constructor gave level j = 9.
            LevelInfo level = map.levelInfo[levelId.indexInMap / 3 - 1];
            if (level == null)
            {
                level = new LevelInfo();
                map.levelInfo[levelId.indexInMap / 3 - 1] = level;
            }
            level.levelId = lip.levelId;
            level.star = lip.star;
            level.challengeNum = lip.challengeNum;
            level.resetNum = lip.buyNum;
            level.maxResetNum = lip.maxBuyNum;
            level.maxTime = lip.maxChallengeNumByDefault; 
        }

        // Star-award progress is keyed by areaId, which matches mapIndex, so area 3 updates
        // normalMapList[2].
        foreach (Protocol.LevelStarAwardInfoProto laip in pveInfo.normalLevelStarAwardInfo)
        { 
            PVEMap map = normalMapList[laip.areaId - 1];
            if (map == null)
                continue;
            map.levelStarAwardInfo.areaId = laip.areaId;
            map.levelStarAwardInfo.star6 = laip.star6;
            map.levelStarAwardInfo.star12 = laip.star12;
            map.levelStarAwardInfo.star18 = laip.star18;            
        }

        foreach (Protocol.LevelStarAwardInfoProto laip in pveInfo.eliteLevelStarAwardInfo)
        {
            PVEMap map = eliteMapList[laip.areaId - 1];
            if (map == null)
                continue;
            map.levelStarAwardInfo.areaId = laip.areaId;
            map.levelStarAwardInfo.star6 = laip.star6;
            map.levelStarAwardInfo.star12 = laip.star12;
            map.levelStarAwardInfo.star18 = laip.star18; 
        }
    }

    /// <summary>
    /// Linear search by mapIndex; returns null for an id outside 1..g_nPveMaxMap.
    /// </summary>
    public PVEMap getNormalMapInfoById( int mapId)
    {
        foreach(PVEMap map in normalMapList)
        {
            if (map.mapIndex == mapId)
                return map;
        }
        
        return null;
    }

    public PVEMap getEliteMapInfoById(int mapId)
    {
        foreach (PVEMap map in eliteMapList)
        {
            if (map.mapIndex == mapId)
                return map;
        }
        return null;
    }

    //获取一个特定的Level
    public LevelInfo getLevelInfo(int levelId)
    {
        foreach (PVEMap map in normalMapList)
        {
            foreach (LevelInfo level in map.levelInfo)
            {
                if (level.levelId == levelId)
                    return level;
            }
        }
        foreach (PVEMap map in eliteMapList)
        {
            foreach (LevelInfo level in map.levelInfo)
            {
                if (level.levelId == levelId)
                    return level;
            }
        }
        return null;
    }

    public delegate void SweepInfoDelegate();
    /// <summary>
    /// Fired after any OK sweep reply, including one whose result is nonzero, so listeners should
    /// check getSweepLevel rather than assume success.
    /// </summary>
    public SweepInfoDelegate delegateSweepInfo;
    /// <summary>
    ///   //获取扫荡数据
    /// </summary>
    public void tryGetSweepData(int levelId,int sweepNum)
    {
        // The reply is handled on return: costs and bag changes are applied to the player, the
        // outcome is copied into sweepLevel, stamina is synced, and elite challenge counts are
        // raised.
        NetworkMsg.getSWeepLevelReq(levelId, sweepNum, delegate (object resp, int errCode)
        {
            // A lack of sweep tickets or stamina goes on to its own branch below.
            if (errCode != Errors.OK && errCode != 1203 && errCode != Errors.LackStamina)
            {
                Log.error("net", "tryGetSweepData(), failed,errCode: " + errCode);
                return;
            }
            
            if (errCode == Errors.OK)
            {
                Protocol.SWeepLevelResp info = (Protocol.SWeepLevelResp)resp;

                if (info.result == 0)
                {
                    // A value of -1 is treated as "no data", and the seven-day counter is then
                    // left unchanged.
                    if(info.leftDoubleTimes != -1)
                        Player.getSevenDayManager().setSevenDayTabCondNumByType(SevenDayType.EctypeDouble, info.leftDoubleTimes);

                    LevelConfig config = LevelTable.getLevelConfig(levelId);
                    if (config != null && config.levelType == LevelTypeEnum.Raid)
                        Player.getPlunderManager().flagNum = info.robFlag;

                    for (int i = 0; i < info.itemCost.Count; i++)
                    {
                        Player.costOperateProto(info.itemCost[i]);
                    }

                    for (int i = 0; i < info.bagOP.Count; i++)
                    {
                        Player.bagOperateProto(info.bagOP[i]);
                    }

                    // A new loot list replaces the previous sweep's, but one SWeepLevel object is
                    // reused; after the loop, levelId and sweepResult hold only the last result's
                    // values.
                    sweepLevel.loot = new List<BattleLoot>();
                    foreach (Protocol.SWeepResultProto srp in info.sweepResults)
                    {
                        sweepLevel.levelId = srp.levelId;
                        sweepLevel.sweepResult = srp.sweepResult;
                        // Loot is collected only from results with sweepResult 0 and only when
                        // readBattleLoot returns an object.
                        if (srp.sweepResult == 0)
                        {
                            BattleLoot loot = PlayerGame.readBattleLoot(srp.battleLoot);
                            if (loot != null)
                                sweepLevel.loot.Add(loot);
                        }
                    }

                    Player.getPlayBaseInfo().staminaPoint = info.playerStamina;

                    // Only elite levels have their local challenge count raised, by the requested
                    // sweepNum; normal levels are left unchanged.
                    if(PVELevelId.parse(levelId).levelType == LevelTypeEnum.IZonesLevelElite)
                    {
                        LevelInfo level = Player.getPVEManager().getLevelInfo(levelId);
                        level.challengeNum += sweepNum;
                    }
                }
                if (delegateSweepInfo != null)
                    delegateSweepInfo();
            }
            else
            {
                if(errCode == 1203)
                {
                    Log.error("net", "tryGetSweepData(), LackSweepTicket failed,errCode: " + errCode);
                    return;
                }
                else if (errCode == Errors.LackStamina)
                {
                    Log.error("net", "tryGetSweepData(), LackStamina failed,errCode: " + errCode);
                    return;
                }
            }
        });
    }

    public delegate void tLevelStarAwardDelegate(object obj);
    /// <summary>
    /// Receives the merged reward list (a List of ItemDropProto) as its object argument.
    /// </summary>
    public tLevelStarAwardDelegate delegatetLevelStarAwardDelegate;
    public void tryGetLevelStarAward(int areaId,int type,int star)
    {
        // After an OK reply with result 0, the star flags of the matching map are copied. The loot
        // items are then merged, and the merged list goes to the delegate.
        NetworkMsg.getGetLevelStarAwardReq(areaId, type, star, delegate (object resp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetLevelStarAward(), failed,errCode: " + errCode);
                return;
            }
            
            if (errCode == Errors.OK)
            {
                Protocol.GetLevelStarAwardResp info = (Protocol.GetLevelStarAwardResp)resp;

                if (info.result == 0)
                {
                    PVEMap map;

                    // A type of 1 selects the normal map list; any other value selects the elite
                    // list.
                    if (info.type == 1)//normal
                        map = getNormalMapInfoById(info.levelStarAward.areaId);
                    else
                        map = getEliteMapInfoById(info.levelStarAward.areaId);

                    if (map != null)
                    {
                        map.levelStarAwardInfo.star6 = info.levelStarAward.star6;
                        map.levelStarAwardInfo.star12 = info.levelStarAward.star12;
                        map.levelStarAwardInfo.star18 = info.levelStarAward.star18;
                    }
                    else
                    {
                        Log.error("net", "tryGetLevelStarAward(), failed,errCode: map is null" );
                        return;
                    }

                    BattleLoot loot = PlayerGame.readBattleLoot(info.battleLoot);

                    List<Protocol.ItemDropProto> rewardList = new List<Protocol.ItemDropProto>();
                    // Drops that share dropType and subType are folded into the first such entry:
                    // drops (1,2,×3), (1,2,×4), (2,5,×1) become (1,2,×7) and (2,5,×1). A drop that
                    // matches none is added when the scan reaches the last entry.
                    foreach (Protocol.ItemDropProto drop in info.battleLoot.lootItems)
                    {
                        if(rewardList.Count == 0)
                        {
                            rewardList.Add(drop);
                        }
                        else
                        {                            
                            for (var i = 0; i < rewardList.Count; i++)
                            {
                                if(rewardList[i].dropType == drop.dropType && rewardList[i].subType == drop.subType)//合并
                                {
                                    // The count is added onto the ItemDropProto object kept in
                                    // rewardList, which is the reply's own drop object.
                                    rewardList[i].count += drop.count;
                                    break;
                                }
                                else if(i == rewardList.Count - 1)
                                {
                                    rewardList.Add(drop);
                                    break;
                                }
                            }
                        }
                    }

                    if(delegatetLevelStarAwardDelegate != null)
                        delegatetLevelStarAwardDelegate(rewardList);
                }
                else
                {
                    Log.error("net", "tryGetLevelStarAward(), result failed,errCode: " + info.result);
                    return;
                }
            }
            else
            {
                Log.error("net", "tryGetLevelStarAward(), failed,errCode: " + errCode);
                return;
            }
        });
    }

    public SWeepLevel getSweepLevel()
    {
        return sweepLevel;
    }


    /// <summary>
    /// One instance is shared across sweeps and handed out by getSweepLevel, so callers see it
    /// change after each sweep reply.
    /// </summary>
    SWeepLevel sweepLevel = new SWeepLevel();

    public delegate void HelperInfoDelegate();
    public HelperInfoDelegate delegateHelperInfo;
    /// <summary>
    /// 获取助战玩家信息
    /// </summary>    
    public void tryGetPVEHelper()
    {
        // The list is cleared only on success; a failed request keeps the previous helpers.
        NetworkMsg.getPVEHelperReq(delegate (object resp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetBagData(), failed,errCode: " + errCode);
                return;
            }

            helperList.Clear();

            Protocol.GetPVEHelperResp helperResp = (Protocol.GetPVEHelperResp)resp;
            for (int i = 0; i < helperResp.helpers.Count; i++)
            {
                HelperInfo info = new HelperInfo();
                info.costGold = helperResp.helpers[i].costGold;
                info.heroEvolve = helperResp.helpers[i].heroEvolve;
                info.heroJobId = helperResp.helpers[i].heroJobId;
                info.heroLevel = helperResp.helpers[i].heroLevel;
                info.heroStar = helperResp.helpers[i].heroStar;
                info.playerLevel = helperResp.helpers[i].playerLevel;
                info.playerName = helperResp.helpers[i].playerName;
                info.rewardFriendship = helperResp.helpers[i].rewardFriendship;
  
                helperList.Add(info);
            }

            if (delegateHelperInfo != null)
                delegateHelperInfo();
        });

    }
    /// <summary>
    /// Rebuilt on each successful tryGetPVEHelper reply; getHelperList returns this same list
    /// object rather than a copy.
    /// </summary>
    private List<HelperInfo> helperList = new List<HelperInfo>();
    public List<HelperInfo> getHelperList()
    {
        return helperList;
    }

    public int getResetCount()
    {
        return resetCount;
    }

    /// <summary>
    /// Starts at 10100, the same default setPlayerPVEData applies when the server sends 0.
    /// </summary>
    private int _finalNormalLevel = 10100;
    //首次打普通地图
    public int finalNormalLevel
    {
        get { return _finalNormalLevel; }
        // Setting the level also moves finalNormalMap to the map of the level after it, as
        // LevelTable reports.
        set { _finalNormalLevel = value; finalNormalMap = PVELevelId.parse(LevelTable.getNextIZoneLevelId(_finalNormalLevel)).mapId; }
    }

    private int _finalEliteLevel = 20100;
    //首次打精英地图
    public int finalEliteLevel
    {
        get { return _finalEliteLevel; }
        // Same coupling as finalNormalLevel, for the elite level and finalEliteMap.
        set { _finalEliteLevel = value; finalEliteMap = PVELevelId.parse(LevelTable.getNextIZoneLevelId(_finalEliteLevel)).mapId; }
    }

    /// <summary>
    /// Unknown ids (no config) are closed. Otherwise a level opens once the player's level reaches
    /// the config's level, and for campaign levels only up to the level after the furthest one
    /// reached.
    /// </summary>
    public bool islLevelOpen(int levelId)
    {
        LevelConfig config = LevelTable.getLevelConfig(levelId);
        if(config != null)
        {
            // An elite id minus 10000 gives the normal id at the same position, for example 20203
            // → 10203. The elite level stays closed until the next normal level lies beyond that
            // id.
            if (config.levelType == LevelTypeEnum.IZonesLevelElite && (levelId - 10000) >= LevelTable.getNextIZoneLevelId(finalNormalLevel))
                return false;

            if (config.level > Player.getPlayBaseInfo().lv)
                return false;
            
            if (config.levelType == LevelTypeEnum.IZonesLevelNormal)
                return levelId <= LevelTable.getNextIZoneLevelId(finalNormalLevel);
            else if (config.levelType == LevelTypeEnum.IZonesLevelElite)
                return levelId <= LevelTable.getNextIZoneLevelId(finalEliteLevel);
            return true;
        }
        return false;
    }

    public delegate void SetLevelStarDelegate();
    public SetLevelStarDelegate delegateSetLevelStar;
    /// <summary>
    /// Stars only go up: a lower value than the stored one is ignored. The delegate fires even when
    /// nothing changed or the id is neither type.
    /// </summary>
    public void setLevelStar(int levelId , int star)
    {
        if (PVELevelId.parse(levelId).levelType == LevelTypeEnum.IZonesLevelNormal)
        {
            foreach (PVEMap map in normalMapList)
            {
                foreach (LevelInfo level in map.levelInfo)
                {
                    if (level.levelId == levelId && level.star < star)
                        level.star = star;
                }
            }
        }
        else if (PVELevelId.parse(levelId).levelType == LevelTypeEnum.IZonesLevelElite)
        {
            foreach (PVEMap map in eliteMapList)
            {
                foreach (LevelInfo level in map.levelInfo)
                {
                    if (level.levelId == levelId && level.star < star)
                        level.star = star;
                }
            }
        }

        if (delegateSetLevelStar != null)
            delegateSetLevelStar();
    }
    //获取地图星级
    public int getMapStars(LevelTypeEnum levelType , int mapIndex)
    {
        int star = 0;
        PVEMap map = null;
        if (levelType == LevelTypeEnum.IZonesLevelNormal)
        {     
            foreach (PVEMap candidate in normalMapList)
            {
                if(candidate.mapIndex == mapIndex)
                {
                    map = candidate;
                    break;
                }
            }
            //只获取精英关卡星数
            for (int i = 2; i < map.levelInfo.Count; i+=3)
            {
                star += map.levelInfo[i].star;
            }
        }
        else if (levelType == LevelTypeEnum.IZonesLevelElite)
        {
            foreach (PVEMap candidate in eliteMapList)
            {
                if (candidate.mapIndex == mapIndex)
                {
                    map = candidate;
                    break;
                }
            }
            foreach(LevelInfo level in map.levelInfo)
            {
                star += level.star;
            }
        }
        return star;
    }

    /// <summary>
    /// When the map is found, its stored object is returned, so edits reach the manager. When it is
    /// not found, a new empty record is returned that nothing else holds.
    /// </summary>
    public LevelStarAwardInfo getMapStarAwardInfo(LevelTypeEnum levelType , int mapIndex)
    {
        LevelStarAwardInfo info = new LevelStarAwardInfo();
        if (levelType == LevelTypeEnum.IZonesLevelNormal)
        {
            foreach (PVEMap map in normalMapList)
            {
                if (map.mapIndex == mapIndex)
                {
                    info = map.levelStarAwardInfo;
                    break;
                }
            }
        }
        else if (levelType == LevelTypeEnum.IZonesLevelElite)
        {
            foreach (PVEMap map in eliteMapList)
            {
                if (map.mapIndex == mapIndex)
                {
                    info = map.levelStarAwardInfo;
                    break;
                }
            }
        }
        return info;
    }
}
