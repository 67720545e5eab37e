/*
 * Builds one level's description from an XML resource and answers questions about it. The static
 * loadDetail picks the resource path from the level id and walks the root's child elements. It
 * hands each one, by its tag name, to a static reader or fills a field directly. The results go
 * into id-keyed dictionaries and lists on one new LevelDetailConfig. It then sorts the flush waves
 * and appends camera positions read from a camera file that every level shares. The smaller
 * classes hold data, and CameraPosition can also copy itself to and from Camera.main.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;

/// <summary>
/// Instances are meant to be filled by loadDetail. Collections start empty, so lookups and scans on
/// a level with no such elements return null, false or 1 instead of throwing. The exception is
/// chatPops, which stays null unless a plot element appears.
/// </summary>
public class LevelDetailConfig{
	public int Id;
	/// <summary>
	/// Filled by loadCameraPos from the shared cameraPos file, not from the level file, so every
	/// loaded level gets the same entries.
	/// </summary>
	public List<CameraPosition> cameraSettings = new List<CameraPosition>();
	/// <summary>
	/// Set from a camera element tagged start (cameraStart) or normal (cameraDefault). Each stays
	/// null if no such element exists, and a later element with the same tag replaces an earlier
	/// one.
	/// </summary>
	public CameraSetting cameraStart;
	public CameraSetting cameraDefault;
	public string cameraFollow;
	public GameType gameType;
	
	public Vector3 levelFacing;

	public bool testFighting;
	public List<LevelMob> testMobs = new List<LevelMob>();
	
	public WorldBossTargetTeamConfig worldBossTargetTeamConfig = new WorldBossTargetTeamConfig();

	public List<WorldBossNPCConfig> worldBossNPCConfigList = new List<WorldBossNPCConfig>();
	
	/// <summary>
	/// Keyed by the stage's id attribute. Loading uses Dictionary.Add, so two stages with the same
	/// id make loadDetail throw ArgumentException; the same holds for every id-keyed dictionary
	/// here.
	/// </summary>
	public Dictionary<string,StageConfig> stageList = new Dictionary<string, StageConfig>();
	
	public Dictionary<string,BoxConfig> boxList = new Dictionary<string, BoxConfig>();
	
	/// <summary>
	/// The id attribute of the birth element. XmlElement.GetAttribute returns an empty string, not
	/// null, when the attribute is absent.
	/// </summary>
	public string birth;
	public Dictionary<string, GateConfig> gateList = new Dictionary<string, GateConfig>();
	public Dictionary<string, TowerConfig> towerList = new Dictionary<string, TowerConfig>();
	public Dictionary<string, CageConfig> cageList = new Dictionary<string, CageConfig>();
	public Dictionary<string, AirwallConfig> airwallList = new Dictionary<string, AirwallConfig>();

	public Dictionary<string, WorldBossConfig> WorldBossList = new Dictionary<string, WorldBossConfig>();
	
	/// <summary>
	/// Sorted by FlushConfig.index in ascending order once parsing ends, whatever order the flush
	/// elements had in the file.
	/// </summary>
	public List<FlushConfig> flushList = new List<FlushConfig>();
	public bool birthFaceAnchor;
	
	/// <summary>
	/// Each stays null unless the game element carries a non-empty attribute of the same name
	/// (pass, star2, star3).
	/// </summary>
	public StarConfig pass;
	public StarConfig star2;
	public StarConfig star3;
	
	public List<PopConfig> chatPops;
	
	/// <summary>
	/// Scans stages in dictionary enumeration order, and each stage's mobs in list order. The first
	/// mob whose jobId matches supplies the level. If none matches, the level defaults to 1.
	/// </summary>
	public int getJobLevel(int jobId){
		foreach(StageConfig sc in this.stageList.Values){
			foreach(LevelMob mb in sc.stageMobs){
				if(mb.jobId == jobId){
					return mb.level;
				}
			}
		}
		return 1;
	}
	
	/// <summary>
	/// Unlike getJobLevel, a matching mob without a boss flag does not end the search. Every stage
	/// is scanned until some mob with this jobId is a LittleBoss or BigBoss.
	/// </summary>
	public bool isBoss(int jobId){
		foreach(StageConfig sc in this.stageList.Values){
			foreach(LevelMob mb in sc.stageMobs){
				if(mb.jobId == jobId){
					if(mb.bossFlag == BattleHeroEnum.LittleBoss || mb.bossFlag == BattleHeroEnum.BigBoss){
						return true;
					}
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// These lookups return null for an unknown id instead of throwing. A null id still throws,
	/// because Dictionary.TryGetValue rejects null keys.
	/// </summary>
	public CageConfig getCageConfig(string id){
		CageConfig config;
		if(!this.cageList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public AirwallConfig getAirwallConfig(string id){
		AirwallConfig config;
		if(!this.airwallList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public BoxConfig getBoxConfig(string id){
		BoxConfig config;
		if(!this.boxList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public TowerConfig getTowerConfig(string id){
		TowerConfig config;
		if(!this.towerList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public GateConfig getGateConfig(string id){
		GateConfig config;
		if(!this.gateList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public StageConfig getStageConfig(string id){
		StageConfig config;
		if(!this.stageList.TryGetValue(id,out config)){
			return null;
		}
		return config;
	}
	
	public WorldBossConfig getWorldBossConfig(string id) {
		WorldBossConfig config;
		if(!this.WorldBossList.TryGetValue(id, out config)) {
			return null;
		}
		return config;
	}
	
	/// <summary>
	/// Only a BigBoss mob in some stage counts; LittleBoss does not make this true.
	/// </summary>
	public bool isBigBossLevel(){
		foreach(StageConfig config in this.stageList.Values){
			if(config.isBossStage()){
				return true;
			}
		}
		return false;
	}
	
	public float sceneRotation(){
		return 0f;
	}
	
	public LevelDetailConfig(){
		
	}
	
	/// <summary>
	/// Returns null when the resource fails to load or has no root element. Ids from 30000 up read
	/// from the special folder: 30001 loads config/Speciallevel/30001, and 1203 loads
	/// config/Normallevel/1203.
	/// </summary>
	public static LevelDetailConfig loadDetail(int id){
		Log.trace("level","load level detail = " + id);
		
		string file = null;
		if(id >= 30000){
			file = "config/Speciallevel/" + id;
		}else{
			file = "config/Normallevel/" + id;
		}
		XmlDocument xml = XmlLoad.resourceXmlLoad(file);
		if(xml == null){
			return null;
		}
		// XmlNodeList's indexer returns null for an index past the end, so a document without any
		// root element reaches the null check instead of throwing.
		XmlElement root = xml.GetElementsByTagName("root")[0] as XmlElement;
		if(root == null){
			return null;
		}
		
		LevelDetailConfig detail = new LevelDetailConfig();
		
		// This is the default; a game element with a known type overrides it.
		detail.gameType = GameType.Normal;
		detail.Id = id;
		// Non-element children such as comments and whitespace are skipped. Element names not
		// listed below fall through the switch and are ignored.
		foreach(XmlNode node in root.ChildNodes){
			XmlElement lv = node as XmlElement;
			if(lv == null){
				continue;
			}
			switch(lv.Name){
			case "b":
				// Each reader returns null for input it rejects, and that element is then left out
				// of the level.
				BoxConfig boxConfig = readBox(node);
				if(boxConfig != null){
					detail.boxList.Add(boxConfig.Id,boxConfig);
				}
				break;
			case "g":
				GateConfig gate = readGate(node);
				if(gate != null){
					detail.gateList.Add(gate.Id, gate);
				}
				break;
			case "t":
				TowerConfig tower = readTower(node);
				if(tower != null){
					detail.towerList.Add(tower.Id,tower);
				}
				break;
			case "s":
				StageConfig sc = readStage(node);
				if(sc != null){
					detail.stageList.Add(sc.Id,sc);
				}
				break;
			case "c":
				CageConfig cage = readCage(node);
				if(cage != null){
					detail.cageList.Add(cage.Id,cage);
				}
				break;
			case "w":
				AirwallConfig wall = readAirwall(node);
				if(wall != null){
					detail.airwallList.Add(wall.Id,wall);
				}
				break;
			case "birth":
				// The face flag is converted by XmlLoad.convertBool. An absent attribute reaches
				// it as an empty string.
				detail.birth = lv.GetAttribute("id");
				detail.birthFaceAnchor = XmlLoad.convertBool(lv.GetAttribute("face"));
				break;
			case "tbirth":
				// Copies the tbirth attributes into the single worldBossTargetTeamConfig. If
				// several tbirth elements appear, the last one's values win.
				detail.worldBossTargetTeamConfig.resurgencePos = lv.GetAttribute("resurgence");
				detail.worldBossTargetTeamConfig.endPos1 = lv.GetAttribute("end1");
				detail.worldBossTargetTeamConfig.endPos2 = lv.GetAttribute("end2");
				detail.worldBossTargetTeamConfig.beginBirth1 = lv.GetAttribute("begin1");
				detail.worldBossTargetTeamConfig.beginBirth2 = lv.GetAttribute("begin2");
				detail.worldBossTargetTeamConfig.jobMin = XmlLoad.convertInt(lv.GetAttribute("jobMin"));
				detail.worldBossTargetTeamConfig.jobMax = XmlLoad.convertInt(lv.GetAttribute("jobMax"));
				detail.worldBossTargetTeamConfig.evolveMin = XmlLoad.convertInt(lv.GetAttribute("evolveMin"));
				detail.worldBossTargetTeamConfig.evolveMax = XmlLoad.convertInt(lv.GetAttribute("evolveMax"));
				detail.worldBossTargetTeamConfig.levelMin = XmlLoad.convertInt(lv.GetAttribute("levelMin"));
				detail.worldBossTargetTeamConfig.levelMax = XmlLoad.convertInt(lv.GetAttribute("levelMax"));
				break;
			case "game":
				// A missing type attribute comes back as an empty string, which matches no case.
				// So do unknown values, and matching is case-sensitive (WorldBoss is capitalised).
				// All of these leave gameType at its earlier value.
				string gametype = lv.GetAttribute("type");
				if(gametype != null){
					switch(gametype){
					case "normal":
						detail.gameType = GameType.Normal;
						break;
					case "flee":
						detail.gameType = GameType.PreventFlee;
						break;
					case "vip":
						detail.gameType = GameType.ProtectVIP;
						break;
					case "flush":
						detail.gameType = GameType.KillFlush;
						break;
					case "babel":
						detail.gameType = GameType.Babel;
						break;
					case "pvp":
						detail.gameType = GameType.PVP;
						break;
					case "prologue":
						detail.gameType = GameType.Prologue;
						break;
					case "newbie":
						detail.gameType = GameType.NewbieGuide;
						break;
					case "expedition":
						detail.gameType = GameType.Expedition;
						break;
					case "WorldBoss":
						detail.gameType = GameType.WorldBoss;
						break;
					case "battle":
						detail.gameType = GameType.BattleField;
						break;
					}
				}
				
				// The empty-string test is what skips an absent attribute, because GetAttribute
				// does not return null.
				string pass = lv.GetAttribute("pass");
				if(pass != null){
					if(pass!= string.Empty){
						detail.pass = parseStarCriteria(pass);
					}
				}
				
				string star2 = lv.GetAttribute("star2");
				if(star2 != null){
					if(star2!= string.Empty){
						detail.star2 = parseStarCriteria(star2);
					}
				}
				
				string star3 = lv.GetAttribute("star3");
				if(star3 != null){
					if(star3!= string.Empty){
						detail.star3 = parseStarCriteria(star3);
					}
				}
				
				break;
			case "test":
				// The fight flag is set, and each child that LevelMob.readXml turns into a mob is
				// added to testMobs. Children it rejects are skipped.
				detail.testFighting = XmlLoad.convertBool(lv.GetAttribute("fight"));
				if(lv.ChildNodes != null)
				{
					foreach(XmlNode n in lv.ChildNodes){
						LevelMob lm = LevelMob.readXml(n);
						if(lm != null){
							detail.testMobs.Add(lm);
						}
					}
				}
				
				break;
			case "flush":
				// Each flush element becomes one wave, ordered by its id attribute. The wave is
				// added even when it holds no mobs.
				FlushConfig config = new FlushConfig();
				config.index = XmlLoad.convertInt(lv.GetAttribute("id"));
				if(lv.ChildNodes != null)
				{
					foreach(XmlNode n in lv.ChildNodes)
					{
						LevelMob lm = LevelMob.readXml(n);
						if(lm != null)
						{
							config.flushMobs.Add(lm);
						}
					}
				}

				detail.flushList.Add(config);
				break;
			case "camera":
				
				// Only tags that lower-case to start or normal are stored. Any other camera
				// element is parsed and then dropped.
				CameraSetting c = CameraSetting.readCameraSetting(lv);
				
				switch(c.tag.ToLower()){
				case "start":
					detail.cameraStart = c;
					break;
				case "normal":
					detail.cameraDefault = c;
					break;
				
				}
				
				break;
			case "camfollow":
				detail.cameraFollow = lv.GetAttribute("follow");
				break;
			case "plot":
				// A fresh list is made for each plot element, so only the last plot element's pops
				// survive. Its children must themselves be named plot, because readPopConfig
				// rejects other names.
				detail.chatPops = new List<PopConfig>();
				foreach(XmlNode n in lv.ChildNodes){
					PopConfig pop = readPopConfig(n);
					if(pop != null){
						detail.chatPops.Add(pop);
					}
				}
				break;
			case "wb":
				WorldBossConfig worldBossConfig = readWorldBoss(node);
		            	if(worldBossConfig != null) {
		                	detail.WorldBossList.Add(worldBossConfig.Id, worldBossConfig);
		            	}
				break;
			case "NPC":
				// NPC entries keep document order, and duplicates are allowed, since this is a
				// list and not a dictionary.
				WorldBossNPCConfig worldBossNPCConfig = readWorldNPC(node);
				if(worldBossNPCConfig != null) {
					detail.worldBossNPCConfigList.Add(worldBossNPCConfig);
				}
				break;
			}
		}
		
		// Sorts ascending by index: waves with ids 3, 1, 2 end up as 1, 2, 3. List.Sort is not
		// stable, so waves sharing an index may come out in either order.
		if(detail.flushList.Count > 1){
			detail.flushList.Sort(delegate(FlushConfig f1, FlushConfig f2) {
				return f1.index - f2.index;
			});
		}
		
		// Runs after the level parse and appends the shared camera positions to this instance's
		// cameraSettings.
		loadCameraPos(detail);
		return detail;
	}

	/// <summary>
	/// Reads one NPC from its own attributes. The action attribute goes through convertInt and
	/// Convert.ToBoolean, so any non-zero integer becomes true: 1 gives true and 0 gives false.
	/// </summary>
	public static WorldBossNPCConfig readWorldNPC(XmlNode node) {
		XmlElement data = node as XmlElement;
	        if(data == null) {
			return null;
		}
	        WorldBossNPCConfig config = new WorldBossNPCConfig();
	        config.pos = data.GetAttribute("pos");
	        config.jobId = XmlLoad.convertInt(data.GetAttribute("id"));
	        config.actionIdle = Convert.ToBoolean(XmlLoad.convertInt(data.GetAttribute("action")));
		config.chatPop = data.GetAttribute("chat");
		config.angle = XmlLoad.convertInt(data.GetAttribute("angle"));
		return config;
	}

	/// <summary>
	/// The integer type attribute is cast directly to WorldBossPart. The mob data is read by
	/// LevelMob.readXml from this same element.
	/// </summary>
	public static WorldBossConfig readWorldBoss(XmlNode node) {
		XmlElement data = node as XmlElement;
		if(data == null) {
			return null;
		}
	
		WorldBossConfig config = new WorldBossConfig();
		config.Id = data.GetAttribute("id");
		config.part = (WorldBossPart)XmlLoad.convertInt(data.GetAttribute("type"));
		config.mobData = LevelMob.readXml(node);
		return config;
	}
	
	/// <summary>
	/// Returns null for non-elements and for any element not named plot. Otherwise it copies tag,
	/// chat, time and the hp value as a float.
	/// </summary>
	public static PopConfig readPopConfig(XmlNode node){
		XmlElement data = node as XmlElement;
		if(data == null){
			return null;
		}
		if(data.LocalName != "plot"){
			return null;
		}
		
		if(data != null)
		{
			PopConfig config = new PopConfig();
			config.tag = data.GetAttribute("tag");
			config.chat = data.GetAttribute("chat");
			config.time = XmlLoad.convertInt(data.GetAttribute("time"));
			config.hpNormal = XmlLoad.convertFloat(data.GetAttribute("hp"));
			return config;
		}
		return null;
	}
	
	/// <summary>
	/// The first comma-separated token selects the criterion, and any remaining tokens are copied
	/// into param in order. For example, time,90 gives PassTimeLimite with param {"90"}. A single
	/// token such as nodie leaves param unassigned, and an unknown first token gives NONE.
	/// </summary>
	public static StarConfig parseStarCriteria(string txt){
		string[] con = txt.Split(',');
		StarConfig star = new StarConfig();
		switch(con[0]){
		case "time":
			star.starType = GameStarEnum.PassTimeLimite;
			break;
		case "kill":
			star.starType = GameStarEnum.KillTargetInTime;
			break;
		case "nodie":
			star.starType = GameStarEnum.AllHeroAlive;
			break;
		case "die":
			star.starType = GameStarEnum.HeroDeadLess;
			break;
		case "flee":
			star.starType = GameStarEnum.FleeLess;
			break;
		default:
			star.starType = GameStarEnum.NONE;
			break;
		}
		if(con.Length > 1){
			star.param = new string[con.Length-1];
			System.Array.Copy(con,1,star.param,0,con.Length - 1);
		}
		return star;
	}
	
	//read the mob from each stage
	public static StageConfig readStage(XmlNode node){
		// Reads the stage's attributes, then its children. Each p child becomes a mob in document
		// order. A plot child becomes the helper pop, and with several the last valid one wins;
		// other child names are ignored.
		XmlElement ele = node as XmlElement;
		if(ele == null){
			return null;
		}
		StageConfig stage = new StageConfig();
		
		stage.Id = ele.GetAttribute("id");
		stage.groupId = ele.GetAttribute("gp");
		if(stage.Id == null){
			return null;
		}
		stage.faceAnchor = XmlLoad.convertBool(ele.GetAttribute("face"));
		stage.index = XmlLoad.convertInt(ele.GetAttribute("index"));
		
		List<LevelMob> cfgs = new List<LevelMob>();
		foreach(XmlNode child in ele){
			XmlElement m = child as XmlElement;
			if(m == null){
				continue;
			}
			if(m.LocalName == "p"){
				LevelMob slm = LevelMob.readXml(child);
				if(slm != null){
					cfgs.Add(slm);
				}
			}else if(m.LocalName == "plot"){
				PopConfig pc = readPopConfig(child);
				if(pc != null){
					stage.helperConfig = pc;
				}
			}
		}
		
		stage.stageMobs = cfgs;
		
		// Matching is case-insensitive because the value is lower-cased. Missing, empty or unknown
		// types give Normal. Only hidehelper also reads the hide attribute into hideAnchor.
		string type = ele.GetAttribute("type");
		if(type == null || type == string.Empty){
			stage.stageType = StageEnum.Normal;
		}else{
			switch(type.ToLower()){
			case "flee1":
				stage.stageType = StageEnum.FleeStart;
				break;
			case "flee2":
				stage.stageType = StageEnum.FleeExit;
				break;
			case "prot1":
				stage.stageType = StageEnum.ProtectStart;
				break;
			case "prot2":
				stage.stageType = StageEnum.ProtectExit;
				break;
			case "flush":
				stage.stageType = StageEnum.MobFlush;
				break;
			case "hold":
                            stage.stageType = StageEnum.Hold;
                            break;
			case "versus":
				stage.stageType = StageEnum.Versus;
				break;
			case "helper":
				stage.stageType = StageEnum.Helper;
				break;
			case "hidehelper":
				stage.stageType = StageEnum.HideHelper;
				stage.hideAnchor = ele.GetAttribute("hide");
				break;
			case "battleborn":
				stage.stageType = StageEnum.BattleBorn;
				break;
			default:
				stage.stageType = StageEnum.Normal;
				break;
			}
		}
		
		if(stage.stageType == StageEnum.Normal){
			if(stage.stageMobs == null)
			{
				return null;
			}
		}
		
		return stage;
	}
	
	/// <summary>
	/// Maps dt to a drop kind; both box and hp map to BoxDrop.HP. An unknown or missing dt returns
	/// null, so that box never enters boxList.
	/// </summary>
	public static BoxConfig readBox(XmlNode node){
		XmlElement ele = node as XmlElement;
		if(ele == null){
			return null;
		}
		
		BoxConfig config = new BoxConfig();
		config.Id = ele.GetAttribute("id");
		config.param = XmlLoad.convertFloat(ele.GetAttribute("p"));
		
		string dt = ele.GetAttribute("dt");
		switch(dt){
		case "gold":
			config.boxDrop = BoxDrop.Gold;
			break;
		case "box":
			config.boxDrop = BoxDrop.HP;
			break;
		case "atkp":
			config.boxDrop = BoxDrop.Atkp;
			break;
		case "atkm":
			config.boxDrop = BoxDrop.Atkm;
			break;
		case "hp":
			config.boxDrop = BoxDrop.HP;
			break;
		case "defp":
			config.boxDrop = BoxDrop.Defp;
			break;
		case "defm":
			config.boxDrop = BoxDrop.Defm;
			break;
		case "atkspd":
			config.boxDrop = BoxDrop.AtkSpeed;
			break;
		case "mana":
			config.boxDrop = BoxDrop.Mana;
			break;
		case "rand":
			config.boxDrop = BoxDrop.Random;
			break;
		default:
			config.boxDrop = BoxDrop.None;
			return null;
		}
		
		return config;
	}
	
	/// <summary>
	/// The gate element itself is read as a mob, and its jobId is then replaced with
	/// BattleConfig.GateJobId. Every child that readXml accepts becomes a carried mob.
	/// </summary>
	public static GateConfig readGate(XmlNode node){
		XmlElement ele = node as XmlElement;
		if(ele == null){
			return null;
		}
		GateConfig gate = new GateConfig();
		gate.Id = ele.GetAttribute("id");
		gate.tag = ele.GetAttribute("tag");
		gate.mobData = LevelMob.readXml(node);
        	gate.mobData.jobId = StringUtil.integer(BattleConfig.GateJobId);
		foreach(XmlNode n in node){
			LevelMob m = LevelMob.readXml(n);
			if(m != null){
				gate.carryMob.Add(m);
			}
		}
		return gate;
	}
	
	/// <summary>
	/// The only requirement is a non-empty id attribute; nothing else is read.
	/// </summary>
	public static AirwallConfig readAirwall(XmlNode node){
		XmlElement air = node as XmlElement;
		if(air == null){
			return null;
		}
		AirwallConfig awall = new AirwallConfig();
		awall.Id = air.GetAttribute("id");
		if(awall.Id == null || awall.Id == string.Empty){
			return null;
		}
		return awall;
	}
	
	/// <summary>
	/// The loop breaks after its first iteration, so only the first child node is tried as the cage
	/// mob. If that node is not accepted by readXml, for example whitespace or a comment, the cage
	/// has no mob and null is returned.
	/// </summary>
	public static CageConfig readCage(XmlNode node){
		XmlElement cage = node as XmlElement;
		if(cage == null){
			return null;
		}
		CageConfig cgConfig = new CageConfig();
		cgConfig.Id = cage.GetAttribute("id");
		if(cgConfig.Id == null || cgConfig.Id == string.Empty){
			return null;
		}
		
		foreach(XmlNode n in node){
			LevelMob m = LevelMob.readXml(n);
			if(m != null){
				cgConfig.cageMob = m;
			}
			break;
		}
		if(cgConfig.cageMob == null){
			return null;
		}
		
		return cgConfig;
	}
	
	/// <summary>
	/// The tt attribute picks the tower type and overrides the mob's jobId with the matching
	/// BattleConfig id: a selects arrow, i selects ice and l selects lightning. Any other value
	/// returns null. Children that readXml accepts become guard mobs.
	/// </summary>
	public static TowerConfig readTower(XmlNode node){
		XmlElement tower = node as XmlElement;
		if(tower == null){
			return null;
		}
		TowerConfig towerconfig = new TowerConfig();
		towerconfig.Id = tower.GetAttribute("id");
		
		towerconfig.mobData = LevelMob.readXml(node);
		towerconfig.tag = tower.GetAttribute("tag");
		string t = tower.GetAttribute("tt");
		switch(t){
		case "a":
			towerconfig.towerType = BuildingType.ArrowTower;
            towerconfig.mobData.jobId = StringUtil.integer(BattleConfig.PhysicalTowerId);
			break;
		case "i":
			towerconfig.towerType = BuildingType.IceTower;
            towerconfig.mobData.jobId = StringUtil.integer(BattleConfig.IceTowerId);
			break;
		case "l":
			towerconfig.towerType = BuildingType.LightningTower;
            towerconfig.mobData.jobId = StringUtil.integer(BattleConfig.LightningTowerId);
			break;
		default:
			return null;
		}
		
		foreach(XmlNode n in node){
			LevelMob child = LevelMob.readXml(n);
			if(child != null){
				towerconfig.guardMob.Add(child);
			}
		}
		return towerconfig;
	}
	
	/// <summary>
	/// Returns quietly when the shared file or its root is missing, leaving cameraSettings empty.
	/// GetElementsByTagName searches all descendants, so camera elements at any depth under root
	/// are collected in document order.
	/// </summary>
	public static void loadCameraPos(LevelDetailConfig detail){
		XmlDocument xml = XmlLoad.resourceXmlLoad("config/Normallevel/cameraPos");
		if(xml == null){
			return;
		}
		XmlElement root = xml.GetElementsByTagName("root")[0] as XmlElement;
		if(root == null){
			return;
		}
		XmlNodeList list = root.GetElementsByTagName("camera");
		foreach( XmlNode node in list){
			CameraPosition cam = CameraPosition.readCameraSetting(node);
			if(cam != null){
				detail.cameraSettings.Add(cam);
			}
		}
	}
}


public class StageConfig{
	public string Id;
	
	public string groupId;
	
	public List<LevelMob> stageMobs;
	
	public StageEnum stageType;
	
	public PopConfig helperConfig;
	
	public int index;
	
	public bool faceAnchor;
	
	public string hideAnchor;
	
	public StageConfig(){
		
	}
	
	/// <summary>
	/// Enumerates stageMobs, so readStage must have assigned it first. Only BigBoss counts.
	/// </summary>
	public bool isBossStage(){
		foreach(LevelMob mob in this.stageMobs){
			if(mob.bossFlag == BattleHeroEnum.BigBoss){
				return true;
			}
		}
		return false;
	}
}

/// <summary>
/// One wave of mobs; index sets its position after loadDetail sorts flushList.
/// </summary>
public class FlushConfig{
	public int index;
	public List<LevelMob> flushMobs = new List<LevelMob>();
}

public class CameraPosition{
	
	public Vector3 position;
	public Quaternion rotation;
	public float fov;
	
	public CameraPosition(){
		
	}
	
	/// <summary>
	/// Applies the stored values to Camera.main, which must exist when this is called.
	/// </summary>
	public void writeMainCamera(){
		Camera.main.transform.position = this.position;
		Camera.main.transform.rotation = this.rotation;
		Camera.main.fieldOfView = this.fov;
	}
	
	/// <summary>
	/// Returns null when there is no main camera; otherwise it returns a snapshot of the main
	/// camera's position, rotation and field of view.
	/// </summary>
	public static CameraPosition getCurrentMain(){
		Camera cam = Camera.main;
		if(null == cam){
			return null;
		}
		CameraPosition pos = new CameraPosition();
		pos.position = cam.transform.position;
		pos.rotation = cam.transform.rotation;
		pos.fov = cam.fieldOfView;
		return pos;
	}
	
	public static CameraPosition readCameraSetting(XmlNode node){
		XmlElement cam = node as XmlElement;
		if(cam == null){
			return null;
		}
		CameraPosition camset = new CameraPosition();
		camset.position = XmlLoad.converVector(cam.GetAttribute("pos"));
		// The rot attribute is read as Euler angles in degrees and turned into a quaternion; pos
		// is used as it is.
		camset.rotation = Quaternion.Euler(XmlLoad.converVector(cam.GetAttribute("rot")));
		camset.fov = XmlLoad.convertFloat(cam.GetAttribute("fov"));
		return camset;
	}
}

public class CameraOffset{
	public Vector3 offset;
	public Vector3 euler;
	public float fov;
	
	public CameraOffset(){
		
	}
}
