/*
 * Builds a level's runtime scene from a LevelDetailConfig. init stores a fresh singleton and runs
 * buildScene, which first creates the road map. It then turns each Building found in the scene
 * into a tower, gate, box, cage, air wall or world-boss unit through UnitSpawner, removing those
 * with no config entry. Next it attaches a stage trigger component to each StageAnchor, and
 * finally resolves the named anchors for the birth point and the world-boss team routes. The order
 * matters: createCageMob reads roadMap, and initBirthAnchor looks anchors up in the mobaStage that
 * initStageData creates. UnitSpawner.init must have run first, since the spawn calls register
 * units in the SceneUnits it creates.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneBuilder
{
    /// <summary>
    /// Set only by init, which replaces any previous builder with a new one for each level.
    /// </summary>
    public static SceneBuilder Instance { get; set; }
	public LevelDetailConfig levelConfig;

	public MobaStage mobaStage { get; set;}

	/// <summary>
	/// Counts configured mob entries, not spawned units: guard and carry lists add their full Count
	/// even when some entries yield no LevelHeroData, and Normal and FleeStart stages add their
	/// stageMobs count.
	/// </summary>
	public int monsterCount;
	public RoadMap roadMap ;
	public StageAnchor birthAnchor;

	/// <summary>
	/// The world-boss anchors below stay null on a new builder whenever the matching name in
	/// worldBossTargetTeamConfig is empty.
	/// </summary>
	public StageAnchor	worldBossResurgenceTeamAnchor;
/// 出生点1
	public StageAnchor worldBossRobotbirth1;
/// 出生点2
	public StageAnchor worldBossRobotbirth2;
/// 终点1
	public StageAnchor worldBossRobotendPos1;
/// 终点2
	public StageAnchor worldBossRobotendPos2;
	/// <summary>
	/// Entry point: creating a new instance resets monsterCount and every anchor field before
	/// buildScene fills them again.
	/// </summary>
	public static void init(LevelDetailConfig levelConfig){
		SceneBuilder.Instance = new SceneBuilder();
        SceneBuilder.Instance.levelConfig = levelConfig;
        SceneBuilder.Instance.buildScene();
	}
	
	public void buildScene(){
		//先生成路网数据
		initRoadmap();
		//设置所有建筑
		initBuilding();
		//初始化stage
		initStageData();
		// Must follow initStageData, because anchor lookups go through mobaStage, which is null
		// until then.
		initBirthAnchor();
	}
	
	private void initBirthAnchor(){
		string  birthName = levelConfig.birth;
		// The birth name is looked up unconditionally, unlike the optional world-boss names below,
		// which are skipped when empty.
		birthAnchor = mobaStage.getAnchor(birthName);
		string worldBossRobotbirth1Name = levelConfig.worldBossTargetTeamConfig.beginBirth1;
		if (!string.IsNullOrEmpty(worldBossRobotbirth1Name)) {
			worldBossRobotbirth1 = mobaStage.getAnchor (worldBossRobotbirth1Name);
		}
		string worldBossRobotbirth2Name = levelConfig.worldBossTargetTeamConfig.beginBirth2;
		if (!string.IsNullOrEmpty(worldBossRobotbirth2Name)) {
			worldBossRobotbirth2 = mobaStage.getAnchor (worldBossRobotbirth2Name);
		}

		string worldBossRobotendPos1Name = levelConfig.worldBossTargetTeamConfig.endPos1;
		if (!string.IsNullOrEmpty(worldBossRobotendPos1Name)) {
			worldBossRobotendPos1 = mobaStage.getAnchor (worldBossRobotendPos1Name);
		}
		string worldBossRobotendPos2Name = levelConfig.worldBossTargetTeamConfig.endPos2;
		if (!string.IsNullOrEmpty(worldBossRobotendPos2Name)) {
			worldBossRobotendPos2 = mobaStage.getAnchor (worldBossRobotendPos2Name);
		}
		string worldBossResurgenceName = levelConfig.worldBossTargetTeamConfig.resurgencePos;
		if (!string.IsNullOrEmpty (worldBossResurgenceName)) {
			worldBossResurgenceTeamAnchor = mobaStage.getAnchor (worldBossResurgenceName);
		}

	}
	
	private void initBuilding(){
		// Only the Building components found here are processed; a building type with no case
		// below is left as it is.
		Building[] buildings = GameObject.FindObjectsOfType<Building>();
		foreach(Building build in buildings){
	        switch (build.buildingType)
	        {
	            case BuildingType.ArrowTower:
	            case BuildingType.LightningTower:
	            case BuildingType.IceTower:
	            //创建塔台负责人
	            {
	                // A tower whose buildingID has no TowerConfig in this level is removed at
	                // once, so the level keeps only the towers it configures.
	                TowerConfig config = levelConfig.getTowerConfig(build.buildingID);
	                if (null == config)
	                {
						Spawner.DestroyImmedialy(build.gameObject);
	                }
	                else
	                {
	                    // createTower replaces the placeholder building with a spawned prefab, and
	                    // the guards are then bound to that new tower.
	                    ITower iTower = UnitSpawner.createTower(build, config);
	                    //创建guard
	                    createTowerGuard(iTower, config);
	                }
	                break;
	            }
	            case BuildingType.Barrier:
	            {
	                GateConfig config = levelConfig.getGateConfig(build.buildingID);
	                if (null == config)
	                {
						Spawner.DestroyImmedialy(build.gameObject);
	                }
	                else
	                {
	                    IBarrier barrier = UnitSpawner.createBarrier(build, config);
	                    //创建
	                    createGateGuard(barrier,config);
	                }

	                break;
	            }
	            case BuildingType.Box:
	            {
	                BoxConfig config = levelConfig.getBoxConfig(build.buildingID);
	                if (null != config)
	                {
	                    UnitSpawner.createBox(build, config);
	                }
	                else
	                {
						Spawner.DestroyImmedialy(build.gameObject);
	                }
	                break;
	            }
	            case BuildingType.Cage:
	            {
	                CageConfig config = levelConfig.getCageConfig(build.buildingID);
	                if (null != config)
	                {
	                    ICage cage = UnitSpawner.createCage(build, config);
	                    createCageMob(cage,config);
	                }
	                else
	                {
	                     Spawner.DestroyImmedialy(build.gameObject);
	                }
	                break;
	            }
				// An air wall that has a config is kept untouched and gets no logic unit; only
				// unconfigured ones are removed.
				case BuildingType.AirWall:
				{
					AirwallConfig config = levelConfig.getAirwallConfig(build.buildingID);
					if (null==config)
					{
						Spawner.DestroyImmedialy(build.gameObject);
					}
					break;
				}
				case BuildingType.WorldBoss:
				{
					WorldBossConfig config = levelConfig.getWorldBossConfig(build.buildingID);
					if (null != config)
    				{
        					UnitSpawner.createWorldBoss(build, config);
					}else{
						Spawner.DestroyImmedialy (build.gameObject);
					}
					break;
				}
				case BuildingType.WorldBossArm:
				{
					// Arms use the same world-boss config lookup, keyed by the arm building's own
					// buildingID.
					WorldBossConfig config = levelConfig.getWorldBossConfig(build.buildingID);
					if (null != config)
					{
        				UnitSpawner.createWorldBossArm(build, config);
					}else{
						Spawner.DestroyImmedialy (build.gameObject);
					}
					break;
				}
	        }
		}
		
	}
	
	/// <summary>
	/// Spawns the tower's guard mobs as one red-camp team tied to the tower, and sets each member's
	/// AI to guard it; a null or empty guardMob list spawns nothing.
	/// </summary>
	private void createTowerGuard(ITower tower,TowerConfig config){

        List<LevelMob> guardMobs = config.guardMob;
        //创建团队
        if (null != guardMobs && guardMobs.Count > 0)
        {
            Team team = new Team(Vector3.left, Vector3.zero, false,CampEnum.CampRed);
            List<HeroData> heroDataList = new List< HeroData>();
            foreach ( LevelMob mobConfig in guardMobs)
            {
                // Entries for which createLevelHeroData returns null are skipped, but they still
                // count toward monsterCount below.
                LevelHeroData data = LevelHeroData.createLevelHeroData(mobConfig, null);
                if (null != data)
                {
                    heroDataList.Add(data);
                }
            }
            // Unlike the gate team, this team is initialised with the tower itself.
            team.init(heroDataList, tower);
            team.createTeam();
          
            List<TeamMember> members = team.getAllTeamHeros();
			foreach (TeamMember member in members) {
				// Members without an AI are left without a guard target.
				ICharAI ai = member.HeroLogic.getCharAI ();
				if (null != ai) {
					ai.setGuardTower (tower);
				}
			}
            monsterCount += guardMobs.Count;
        }
    }
	
	/// <summary>
	/// Spawns the gate's carry mobs as a red-camp team and puts each member onto the barrier
	/// through getOnCarry; a null or empty carryMob list spawns nothing.
	/// </summary>
	private void createGateGuard(IBarrier barrier,GateConfig config){

        List<LevelMob> carryMobs = config.carryMob;

        //创建团队
        if (null != carryMobs && carryMobs.Count > 0)
        {
            Team team = new Team(Vector3.left, Vector3.zero, false,CampEnum.CampRed);
            List<HeroData> heroDataList = new List<HeroData>();
            foreach (LevelMob mobConfig in carryMobs)
            {
                LevelHeroData data = LevelHeroData.createLevelHeroData(mobConfig, null);
                if (null != data)
                {
                    heroDataList.Add(data);
                }
            }

            team.init(heroDataList);
            team.createTeam();
            List<TeamMember> members = team.getAllTeamHeros();
            foreach (TeamMember member in members)
            {
                member.HeroLogic.getOnCarry(barrier as ICarry);
            }
            monsterCount += carryMobs.Count;
        }
    }
	
	//初始化笼子对应的怪
	private void createCageMob(ICage cage,CageConfig config){
		// Spawns the single cage mob as a neutral character without AI, standing at the cage and
		// facing the nearest road, then links it to the cage.
		LevelHeroData heroData = LevelHeroData.createLevelHeroData(config.cageMob,null);
		//查找地图上距离笼子最近的节点
		Road nearestRoad = roadMap.nearestRoad(cage.getPosition());
		//生成一个面朝nearestRoad方向的怪
		Vector3 tendDir = nearestRoad.getProject(cage.getPosition()) - cage.getPosition();
		tendDir.y= 0;
		ICharacter hero = UnitSpawner.createChar (heroData, cage.getPosition (), Quaternion.LookRotation (tendDir), CampEnum.CampNeutral, false);
		
		cage.setCharacter(hero);
        // Overrides the BattleHeroType that createChar derived from the mob's bossFlag.
        hero.BattleHeroType = BattleHeroEnum.CageHero;
	}
	
	private void initRoadmap(){
	    roadMap = new RoadMap();
	    roadMap.initRoadData();
	}
	
	/// <summary>
	/// Registers every StageAnchor in mobaStage and adds a trigger component to those whose stage
	/// has a config.
	/// </summary>
	private void initStageData(){
		mobaStage=new MobaStage();
		
	    StageAnchor[] anchors = GameObject.FindObjectsOfType<StageAnchor>();
	    foreach (StageAnchor anchor in anchors)
	    {
	
	        // The key is "s" followed by stageIndex, the same key used for the StageConfig lookup:
	        // stageIndex 3 gives "s3".
	        mobaStage.roadAnchors.Add("s" + anchor.stageIndex, anchor);
			int stageID = anchor.stageIndex;
            StageConfig stageConfig = null;
            // Anchors without a StageConfig stay registered but get no trigger; a null trigger is
            // never added to stageTriggers.
            if ((stageConfig = levelConfig.getStageConfig("s" + stageID)) != null)
            {
                IStageTrigger trigger = createStageTrigger(anchor, stageConfig);
				if(trigger!=null)
				{
                	mobaStage.stageTriggers.Add(trigger);
				}
            }
	    }
	}
	
	/// <summary>
	/// Maps stageType to a trigger component on the anchor's GameObject; any type without a case
	/// yields null.
	/// </summary>
	private IStageTrigger createStageTrigger(StageAnchor anchor, StageConfig stageConfig)
    {
        switch (stageConfig.stageType)
        {
            case StageEnum.Normal:
                return createNormalStage(anchor, stageConfig);
            case StageEnum.FleeStart:
                return createFleeStart(anchor, stageConfig);
            case StageEnum.FleeExit:
                {
                    return createStage<StageFleeExit>(anchor,stageConfig);

                }
            case StageEnum.ProtectStart:
                {
                    return createStage<StageProtectStart>(anchor,stageConfig);
                }
            case StageEnum.ProtectExit:
                {
                    return createStage<StageProtectExit>(anchor,stageConfig);
                }
            case StageEnum.MobFlush:
                {
                    return createStage<StageMobFlush>(anchor,stageConfig);
                }
            case StageEnum.Hold:
                {
                    return createStage<StageHold>(anchor,stageConfig);
                }
            case StageEnum.Versus:
            {
                return createStage<StageVersus>(anchor, stageConfig);
            }
            case StageEnum.BattleBorn:
                {
                    return createStage<StageBattleBorn>(anchor, stageConfig);
                }
            case StageEnum.Helper:
                {
                    // Helper and HideHelper stages only become triggers on the first fight level;
                    // elsewhere null means no trigger is added.
                    if (PlayerGame.isFirstFightLevel()) {
                    return createStage<StageHelper>(anchor, stageConfig);
                }else{
                    return null;
                    }
                }
            case StageEnum.HideHelper:
                {
                    if (PlayerGame.isFirstFightLevel()) {
                    return createStage<StageHideHelper>(anchor, stageConfig);
                }else{
                    return null;
                    }
                }
        }
        return null;
    }
	
	//创建一个normal 的stages
	private IStageTrigger createNormalStage(StageAnchor anchor,StageConfig stageConfig){
		// Only Normal and FleeStart stages add their mobs to monsterCount; the generic stage types
		// do not.
		monsterCount += stageConfig.stageMobs.Count;
		StageNormal stage = anchor.gameObject.AddComponent<StageNormal>();
		stage.setStage(stageConfig);
        // Boss stages get the trigger distance from BattleConfig; other normal stages keep the
        // component's own setting.
        if (stageConfig.isBossStage())
        {
            stage.setDistance(Values.length(BattleConfig.StageTriggerDistance));
        }
		return stage;
	}
	
	//创建FleeStart stage
	private IStageTrigger createFleeStart(StageAnchor anchor,StageConfig stageConfig){
		monsterCount += stageConfig.stageMobs.Count;
		StageFleeStart stage = anchor.gameObject.AddComponent<StageFleeStart>();
		stage.setStage(stageConfig);
		return stage;
		
	}
	
	//创建其他类型的stage
	private IStageTrigger createStage<T>(StageAnchor anchor,StageConfig stageConfig) where T : MonoBehaviour,IStageTrigger{
        T stage = anchor.gameObject.AddComponent<T>();
        stage.setStage(stageConfig);
        return stage;
	}
}
