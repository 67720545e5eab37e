/*
 * Static front door for creating, tracking and removing scene units. init resets the shared
 * SceneUnits and state; most other methods dereference it, and only getTargetById and getWorldBoss
 * return null when init has not run. Creation attaches a Logic component to a GameObject, sets
 * camp, id and battle data, and registers the unit. Towers, barriers, world-boss parts and
 * characters created with a position also pass through spyonTarget, so the SpyTarget callback
 * receives their Hurt and Dead events. The Destroy overloads unregister a unit and destroy its
 * GameObject; those for towers, characters and barriers also report Destroy. battleMode sets a
 * flag that switches any AI created afterwards into battle mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitSpawner 
{

    #region 字段



      /// <summary>
      /// Event kinds passed to SpyTarget.
      /// </summary>
      public  enum UnitEvent
    {
        Hurt,
        Dead,
        Destroy
    }

    private static SceneUnits sceneUnits;

    #endregion

    #region 属性
    public static HashSet<ICharacter> getAllCharacters()
    {
        return sceneUnits.getAllCharacters();
    }
    public static ICollection<ITarget> getAllTarget()
    {
        return sceneUnits.getAllTargets();
    }

    //控制场景内的单位接受指定战斗的测试
    public static System.Action<ITarget,UnitEvent>  SpyTarget{get;set;}

    /// <summary>
    /// Read only when an AI is created; changing it does not touch AIs that already exist.
    /// </summary>
    private static bool battleFlag = false;
 


    #endregion


    #region idle
    //战斗模式（生成的对象做出反应）
    public static void battleMode(bool flag)
    {
        battleFlag = flag;
    }
    public static bool isBattleMode()
    {
        return battleFlag;
    }

    #endregion

    #region 初始化
    /// <summary>
    /// Clears the registry, the flag and the SpyTarget callback; units registered before this call
    /// are no longer tracked.
    /// </summary>
    public static void init()
    {
        battleFlag = false;
        sceneUnits = new SceneUnits();
         SpyTarget = null;
        BattleChain.clear();

    }

    #endregion

	#region create

	//创建同步生成的英雄
	public static ICharacter createSyncGenChar(HeroData heroData,Vector3 position,Quaternion rotation,CampEnum camp,bool withAi){
        // The cast always succeeds, because createChar adds a LogicCharacter component and returns
        // it.
        LogicCharacter hero = createChar(heroData, position, rotation, camp, withAi) as LogicCharacter;
	    hero.createAs(ActorType.ActorGen);
	    return hero;
	}

	//创建同步英雄
	public static ICharacter createSyncChar(HeroData heroData,Vector3 position,Quaternion rotation,CampEnum camp,bool withAi){
        LogicCharacter hero = createChar(heroData, position, rotation, camp, withAi) as LogicCharacter;
	    hero.createAs(ActorType.ActorSync);
        return hero;
	}
	
	public static ICharacter createChar(HeroData heroData,Vector3 position,Quaternion rotation,CampEnum camp,bool withAi){
		// Only this positional overload calls spyonTarget; characters made with the three-argument
		// overload raise no SpyTarget events.
		ICharacter result =createChar(heroData,camp,withAi);
		result.getTransform().position = position;
		result.getTransform().rotation = rotation;
	    
        spyonTarget(result);
		return  result;
	}
    public static ICharacter createChar(HeroData heroData, CampEnum camp, bool withAi)
    {
        // The prefab is chosen by the hero data's job id, and a fresh copy is spawned for each
        // character.
        GameObject prefeb = HeroResource.getHeroPrefeb(heroData.getJobId());
        GameObject gameObj = Spawner.Spawn(prefeb);
        UnityUtil.SetLayerRecursively(gameObj, 9);
        LogicCharacter chara = gameObj.AddComponent<LogicCharacter>();
        chara.camp = camp;
        if (withAi)
        {
            // The AI is attached before battle data is set and before the character is registered.
            addAiToCharacter(chara);

        }
        chara.setBattleData(new HeroBattleData(heroData));
        sceneUnits.addCharacter(chara);

        LevelHeroData levelData = heroData as LevelHeroData;
        if (null != levelData) {
			// For level mobs, the config's bossFlag sets the hero type; the versus check below can
			// still override it.
			chara.BattleHeroType = levelData.getLevelMobConfig().bossFlag;
			if(levelData.isBigBoss())
			{
				// A bossScale of 0 means unset: a big boss then gets 2 and a little boss 1, while
				// bossScale 1.5 gives 1.5 for either. All other characters are reset to 1.
				float bossScale = 2;
				if(levelData.getLevelMobConfig().bossScale !=0)
				{
					bossScale = levelData.getLevelMobConfig().bossScale;
				}
				chara.getTransform().transform.localScale = new Vector3(bossScale,bossScale,bossScale);
			}
			else if(chara.BattleHeroType == BattleHeroEnum.LittleBoss)
			{
				float bossScale = 1;
				if(levelData.getLevelMobConfig().bossScale !=0)
				{
					bossScale = levelData.getLevelMobConfig().bossScale;
				}
				chara.getTransform().transform.localScale = new Vector3(bossScale,bossScale,bossScale);
			}
			else
			{
					chara.getTransform().transform.localScale = new Vector3(1,1,1);
			}
            LevelMob levelMob = levelData.getLevelMobConfig();
            ICharAI ai = chara.getAI() as ICharAI;
            // Skill triggers are applied only when the mob has them and the character has an AI.
            if (levelMob != null && levelMob.skillTriggers != null && ai != null)
            {
                ai.setSkillTriggers(levelMob.skillTriggers);
            }
		}
		else
		{
			chara.getTransform().transform.localScale = new Vector3(1,1,1);
		}

        // Checked last, so target hero data always ends up as VersusHero.
        TargetHeroData targetData = heroData as TargetHeroData;
        if (targetData!=null)
        {
            chara.BattleHeroType = BattleHeroEnum.VersusHero;
        }
        return chara;
    }


	#endregion

    //获取世界boss对应的属性
    private static float[] getWorldBossAttribute(WorldBossPart part) {
        // Copies the part's attribute list into an array; it returns null when there is no info or
        // the list is empty.
        WorldBossPartInfo info = Player.getWorldBossManager().getWorldBossPartInfo(part);
        float[] attrs = null;
        if(info != null) {
            if(info.attribs.Count > 0) {
                attrs = new float[info.attribs.Count];
                for(int i = 0; i < info.attribs.Count; i++) {
                    attrs[i] = info.attribs[i];

                }
            }
        }
        return attrs;
    }
    public static IWorldBoss createWorldBoss(Building bossBuilding,WorldBossConfig config){
        GameObject gameObject = bossBuilding.gameObject;
        LogicWorldBoss boss = gameObject.AddComponent<LogicWorldBoss>();
        boss.bossID = bossBuilding.buildingID;
        boss.camp = bossBuilding.camp;
        boss.part = config.part;
        float[] attrs = getWorldBossAttribute(boss.part);
        // Writes the current world-boss level into the shared config's mobData before the battle
        // data is built from it.
        config.mobData.level = Player.getWorldBossManager().worldBossLevel;
        boss.setBattleData(new WorldBossBattleData(LevelHeroData.createLevelHeroData(config.mobData,null),attrs));
        WorldBossAI ai = boss.getTransform().gameObject.AddComponent<WorldBossAI>();
        // The AI only enters battle mode if the flag was already set when the boss was created.
        if (battleFlag)
        {
            ai.battleMode(true);
        }
        spyonTarget(boss);
        sceneUnits.addWorldBoss(boss);

        // On death the part leaves the registry, but its GameObject is not destroyed here.
        boss.DeadListener += (delegate() {
            sceneUnits.removeWorldboss(boss);
        });
        return boss;
    }
    public static IWorldBossArm createWorldBossArm(Building bossArmBuiding,WorldBossConfig config){
        WorldBossPartInfo info = Player.getWorldBossManager().getWorldBossPartInfo(config.part);
        // The arm's GameObject is activated before its logic component is added.
        bossArmBuiding.gameObject.SetActive(true);
       LogicWorldBossArm bossArm = bossArmBuiding.gameObject.AddComponent<LogicWorldBossArm>();
        bossArm.camp = bossArmBuiding.camp;
        bossArm.bossID = bossArmBuiding.buildingID;
        bossArm.part = config.part;

        float[] attrs = getWorldBossAttribute(bossArm.part);
        bossArm.setBattleData(new WorldBossBattleData(LevelHeroData.createLevelHeroData(config.mobData, null), attrs));
        spyonTarget(bossArm);
	    sceneUnits.addWorldBoss(bossArm);
        bossArm.DeadListener += (delegate() {
            sceneUnits.removeWorldboss(bossArm);
        });
		return bossArm;
    }
 
    #region tower

    //创建塔台
    public static ITower createTower(Building towerBuilding, TowerConfig config)
    {
        // The placeholder building is swapped for a spawned prefab at the same pose, scaled to 0.7
        // and chosen by the mob's job id, while the tower keeps the building's id and camp.
        GameObject prefeb =HeroResource.getHeroPrefeb(config.mobData.jobId);

        GameObject gameObject = Spawner.Spawn(prefeb, towerBuilding.transform.position, towerBuilding.transform.rotation);
		gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		Spawner.Destroy (towerBuilding.gameObject);
		
        LogicTower tower = gameObject.AddComponent<LogicTower>();
        tower.buildingType = config.towerType;
        tower.towerID = towerBuilding.buildingID;
        tower.camp = towerBuilding.camp;

        //data 统一接入类
        tower.setBattleData(new HeroBattleData(LevelHeroData.createLevelHeroData(config.mobData, null)));

        // Registered under the building id, which Destroy(ITower) later removes through towerID.
        sceneUnits.addBuilding(towerBuilding.buildingID, tower);

        TowerAI towerAi = tower.getTransform().gameObject.AddComponent<TowerAI>();
        if (battleFlag)
        {
            towerAi.battleMode(true);
        }

        spyonTarget(tower);
        return tower;
    }
    public static ITower getTower(string tid)
    {
        // Null when the id is unknown or belongs to a building that is not a tower, such as a
        // barrier.
        return sceneUnits.getBuilding(tid) as ITower;
    }
    #endregion

    #region barrier


    //创建障碍
    public static IBarrier createBarrier(Building barrierBuiding, GateConfig config)
    {
		LogicBarrier barrier = barrierBuiding.gameObject.AddComponent<LogicBarrier>();
		
		barrier.setBattleData(new HeroBattleData(LevelHeroData.createLevelHeroData(config.mobData,null)));
		barrier.camp = barrierBuiding.camp;
		barrier.barrierID = barrierBuiding.buildingID;
        sceneUnits.addBuilding(barrierBuiding.buildingID, barrier);
        spyonTarget(barrier);
        return barrier;
    }
    #endregion

    #region box
    public static IBox createBox(Building box, BoxConfig config)
    {
        // A box that drops nothing is removed and never registered; callers get null.
        if (config.boxDrop == BoxDrop.None)
        {
			Spawner.Destroy(box.gameObject);
            return null;
        }
        LogicBox logicBox = box.gameObject.AddComponent<LogicBox>();
        logicBox.camp = box.camp;
        logicBox.setBoxConfig(config);
        sceneUnits.addBox(logicBox);
        return logicBox;
    }

    #endregion

    #region monstercage

    /**
     * 创建一个怪物的生成笼
     *
     */

    public static ICage createCage(Building cage, CageConfig config)
    {
        LogicCage logicCage = cage.gameObject.AddComponent<LogicCage>();
        logicCage.camp = cage.camp;
        logicCage.setCageConfig(config);

        sceneUnits.addCage(logicCage);
        return logicCage;
    }
    public static List<ICage> getCages()
    {
        return sceneUnits.getAllCage();

    }
    #endregion

    #region remove
    /// <summary>
    /// Tower, character and barrier destruction report Destroy to SpyTarget, while box, cage and
    /// buffer destruction do not.
    /// </summary>
    public static void Destroy(ITower tower)
    {
        sceneUnits.remove(tower.towerID);
		Spawner.Destroy (tower.getTransform().gameObject);
        onTargetDestroy(tower);
    }

    public static void Destroy(IBox box)
    {
        sceneUnits.remove(box);
		Spawner.Destroy (box.getTransform().gameObject);
    }
    public static void Destroy(ICage cage)
    {
        sceneUnits.remove(cage);
		Spawner.Destroy (cage.getTransform().gameObject);
    }

    public static void Destroy(ICharacter hero)
    {
        sceneUnits.remove(hero);
		Spawner.Destroy (hero.getTransform().gameObject);
		
        onTargetDestroy(hero);
    }

    public static void Destroy(IBarrier barrier)
    {
        sceneUnits.remove(barrier.barrierID);
		Spawner.Destroy (barrier.getTransform().gameObject);
        onTargetDestroy(barrier);
    }

    /// <summary>
    /// Null when the id is unknown or the building does not implement ICarry.
    /// </summary>
    public static ICarry getCarry(string id)
    {
        ITarget target = sceneUnits.getBuilding(id);

        return target as ICarry;
    }

    public static ICharacter getChar(string id)
    {
        return sceneUnits.getCharacterByID(id);
    }

    #endregion


    #region datasupport

    /// <summary>
    /// Player characters are the alive blue-camp characters.
    /// </summary>
    public static List<ICharacter> getPlayerChars()
    {
        return sceneUnits.getCharactersByCamp(CampEnum.CampBlue);
    }
    public static bool hasAliveEnemy()
    {
        return sceneUnits.hasAliveEnemy();
    }
    public static void killAllAliveEnemy()
    {
        sceneUnits.killAllAliveEnemy();
    }
    #endregion

    #region helper

    /// <summary>
    /// Each handler captures its target, so the callback receives the unit itself whatever the
    /// listener passes.
    /// </summary>
    private static void spyonTarget(ITarget target)
    {
        target.DeadListener += delegate()
        {
            onTargetDead(target);

        };

        // The attacker, skill and damage are ignored; only the fact of being hurt is forwarded.
        target.DamageListener += delegate(IAttacker attacker, SkillColumn sc, int damage) {
            onTargetHurt(target);

        };
    }

    private static void onTargetHurt(ITarget target)
    {
        if (null != SpyTarget)
        {
            SpyTarget(target, UnitEvent.Hurt);
        }
    }
    private static void onTargetDead(ITarget target)
    {
        if (null != SpyTarget)
        {
            SpyTarget(target, UnitEvent.Dead);
        }
    }
    private static void onTargetDestroy(ITarget target)
    {
        if (null != SpyTarget)
        {
            SpyTarget(target, UnitEvent.Destroy);
        }
    }

    /// <summary>
    /// Returns the first match in the dictionary's enumeration order, so which unit wins is not
    /// defined when several share a tag.
    /// </summary>
    public static ITarget getTargetByTag(string tag)
    {
        foreach (ITarget target in getAllTarget())
        {
            if (target.tag == tag)
            {
                return target;
            }
        }
        return null;
    }

    #endregion

    #region buffer
    /// <summary>
    /// Buffers are tracked only in bufferList, so getTargetById never finds them.
    /// </summary>
    public static void addBuffer(IBuffer buffer){
		sceneUnits.bufferList.Add (buffer);
	}

	public static void removeBuffer(IBuffer buffer){
		sceneUnits.bufferList.Remove (buffer);
	}
    public static void Destroy(IBuffer buffer)
    {
        sceneUnits.bufferList.Remove(buffer);
		Spawner.Destroy (buffer.getTransform().gameObject);
    }
	
	public static List<IBuffer> getBuffers(){
		return sceneUnits.bufferList;
	}
    #endregion

    #region helper


    #region 为角色添加AI
    //为一个角色添加一个AI
    public static ICharAI addAiToCharacter(ICharacter logicChar)
    {

        // Every character AI added here is a PlayerTreeAI, whatever the character's camp.
        ICharAI ai = logicChar.getTransform().gameObject.AddComponent<PlayerTreeAI>();

        logicChar.setAI(ai);
        if (battleFlag && ai != null)
        {
            ai.battleMode(true);
        }
        return ai;
    }

    #endregion


    public static ITarget getTargetById(string targetId)
    {
        // Safe to call before init, unlike most methods here.
        if (null == sceneUnits)
        {
            return null;
        }
        return sceneUnits.getTargetById(targetId);
    }

	public static List<ITarget> getWorldBoss()
	{
		if(null == sceneUnits)
		{
			return null;
		}
		return sceneUnits.getWorldBoss();
	}
    


    #endregion helper

}
