/*
 * Manages one battle team: it turns a list of hero data into members, sorts them, lays out a 2D
 * formation around an origin and a facing, spawns their characters, and then drives them as a
 * group. Call order matters: init (optionally with a guard tower) fills and sorts the lists and
 * computes each TeamPosion, and createTeam then makes the first sorted member leader and spawns
 * every hero at the world point derived from its formation slot. After spawning, move commands go
 * to the leader, and the other alive members follow at their formation offset from it. The team
 * also keeps a shared rage pool, a focus target and, for player or PVP teams, a skill token, and
 * raises callbacks on member death, leader change and whole-team death.
 */
using UnityEngine;
using System.Collections.Generic;
using BSGame;
using System;

public class Team : ITeam
{
    public string teamName;
    /// <summary>
    /// Chooses the player formation in makePosition, and turns on the leader mark, Player# naming
    /// and skill token in createTeam and setTeamLeader.
    /// </summary>
    bool playerTeamFlag = false;
    bool bigBossFlag = false;
    TeamMember bigBoss = null;
    /// <summary>
    /// Origin and facing map formation coordinates to the world: formation +x runs along facing,
    /// and formation y runs across it.
    /// </summary>
    Vector3 origin = Vector3.zero;
    Vector3 facing = Vector3.left;
    TeamMember teamLeader;
    ITower guardTower;
    CampEnum teamCamp;
    TeamToken teamToken;
        
    int teamRage = 0;
    /// <summary>
    /// Upper bound that addTeamRage clamps to and that getTeamRageNormal divides by.
    /// </summary>
    int teamRageMax = 2000;
    public System.Action<ITarget> OnFocus { get; set; }
    public System.Action<ITarget> OnAlertEnemy { get; set; }
    public System.Action OnStartFight { get; set; }
    public System.Action OnStopFight { get; set; }
    public System.Action onNavigationFinish { get; set; }
    public System.Action onTeamAllDead { get; set; }
    public System.Action<TeamMember> onHeroDead { get; set; }
    public System.Action onTeamleaderChange { get; set; }
    public System.Action<int> TeamRageListener { get; set; }
    public string groupId {get;set;}
    List<TeamMember> teamHeros = new List<TeamMember>();
    List<TeamMember> teamPets = new List<TeamMember>();
    List<TeamMember> frontRow = new List<TeamMember>();
    List<TeamMember> middleRow = new List<TeamMember>();
    List<TeamMember> backRow = new List<TeamMember>();
    List<ITeam> fightingTeams = new List<ITeam>();

    /// <summary>
    /// Null until createTeam has built a TeamToken, which happens only for the player team or for
    /// any team in a PVP game.
    /// </summary>
    public ICharacter currentSkillToken
    {
        get
        {
            if (teamToken == null)
            {
                return null;
            }
            return teamToken.currentTokenHero();
        }
    }
    /// <summary>
    /// Reports false when there is no leader; otherwise it asks the leader's AI.
    /// </summary>
    public bool isTakePosition 
    { 
        get
        {
            if(getLeader() == null)
                return false;
            
            return (getLeader().HeroLogic.getAI() as ICharAI).isTakePosition();
        }
    }

    public Team()
    {
    }

    public Team(Vector3 facing, Vector3 origin, bool isPlayerTeam, CampEnum camp)
    {
        this.facing = facing;
        this.origin = origin;
        this.playerTeamFlag = isPlayerTeam;
        teamCamp = camp;
    }


    /// <summary>
    /// Needs a leader whose character has already been spawned, so it only works after createTeam.
    /// </summary>
    public Transform getTeamTransform()
    {
        return teamLeader.HeroLogic.getTransform();
    }

    public CampEnum getTeamCamp()
    {
        return teamCamp;
    }

    public bool isPlayer()
    { 
        return playerTeamFlag;
    }

    /// <summary>
    /// Adds the member to teamHeros only; sorting into rows and positions is done by the callers.
    /// </summary>
    TeamMember addTeamHero(HeroData heroData)
    {
        TeamMember member = new TeamMember
        {
            HeroData = heroData,
            team = this,
            ID = heroData.getUID(),
        };
        teamHeros.Add(member);
        return member;
    }

    /// <summary>
    /// TeamIndex is assigned in input order before any sorting, so it keeps the order of herosInfo
    /// even after teamHeros is re-sorted below.
    /// </summary>
    public void init(List<HeroData> herosInfo)
    {
        foreach (var heroData in herosInfo)
        {
            addTeamHero(heroData);
        }
        int index = 0;
        foreach (var hero in teamHeros)
        {
            hero.TeamIndex = index++;
            if (hero.HeroData.getRowType() == HeroRowEnum.FrontRow)
            {
                frontRow.Add(hero);
            }
            else if (hero.HeroData.getRowType() == HeroRowEnum.MiddleRow)
            {
                backRow.Add(hero);
            }
            else if (hero.HeroData.getRowType() == HeroRowEnum.BackRow)
            {
                backRow.Add(hero);
            }
        }
        // Sorting must happen before makePosition, because every layout assigns slots in list
        // order.
        sortTeam(frontRow);
        sortTeam(backRow);
        sortTeam(teamHeros);
        makePosition();
    }

    /// <summary>
    /// Orders members for layout and for leader choice. Level mobs with a higher bossFlag come
    /// first, then a lower job major, then main heroes. Inside the same row a shorter normal-attack
    /// distance comes first, then a lower job id; across rows the order follows the row enum value.
    /// </summary>
    void sortTeam(List<TeamMember> heros)
    {
        heros.Sort((TeamMember hero1, TeamMember hero2) =>
        {
            LevelHeroData levelHero1 = hero1.HeroData as LevelHeroData;
            LevelHeroData levelHero2 = hero2.HeroData as LevelHeroData;
            if (levelHero1 != null && levelHero2 != null)
            {
                if (levelHero1.getLevelMobConfig().bossFlag != levelHero2.getLevelMobConfig().bossFlag)
                {
                    return levelHero2.getLevelMobConfig().bossFlag - levelHero1.getLevelMobConfig().bossFlag;
                }
            }
            if (hero1.HeroData.getJobConfig().major != hero2.HeroData.getJobConfig().major)
            {
                return hero1.HeroData.getJobConfig().major - hero2.HeroData.getJobConfig().major;
            }

            if (hero1.HeroData.isMainHero() && !hero2.HeroData.isMainHero())
            {
                return -1;
            }
            if (!hero1.HeroData.isMainHero() && hero2.HeroData.isMainHero())
            {
                return 1;
            }
            if (hero1.HeroData.getRowType() == hero2.HeroData.getRowType())
            {
                if (hero1.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance != hero2.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance)
                {
                    // The distance difference is scaled by 100 before the int cast so that
                    // fractional gaps still give a non-zero sign; for example 1.5 against 3.0
                    // gives -150.
                    return (int)((hero1.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance - hero2.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance) * 100);
                }
                return hero1.HeroData.getJobId() - hero2.HeroData.getJobId();
            }
            return (int)hero1.HeroData.getRowType() - (int)hero2.HeroData.getRowType();
        });
    }

    bool isMainHero(TeamMember hero)
    {
        int jobId = hero.HeroData.getJobId();
        if (jobId >= 1 && jobId <= 33)
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// guardTower must be set before init(herosInfo) runs, because makePosition checks it to choose
    /// the tower layout. The origin is placed four length units in front of the tower along its
    /// forward axis.
    /// </summary>
    public void init(List<HeroData> herosInfo, ITower guardTower)
    {
        this.guardTower = guardTower;
        facing = guardTower.getTransform().forward;
        origin = guardTower.getPosition() + facing * SceneConst.lengthUnit(4.0f);
        init(herosInfo);
    }
    /// <summary>
    /// Layout priority: a single member sits at the origin; otherwise a guard tower wins, then a
    /// player team, and mob layout is the fallback.
    /// </summary>
    void makePosition()
    {
        if (teamHeros.Count == 1)
        {
            teamHeros[0].TeamPosion = new Vector2(0, 0);
            return;
        }
        if (guardTower != null)
        {
            makeGuardTowerPosition();
            return;
        }

        if (isPlayer())
        {
            makePlayerPosition();
            return;
        }
        makeMobPosition();

    }

    void makeMobPosition()
    {
        float rowX = 0;
        float rowSpace = SceneConst.lengthUnit(4.0f);
        // Only when both rows have members are they placed as separate lines, with the back row
        // one rowSpace behind the front row; otherwise every member goes into the zig-zag tower
        // layout.
        if (frontRow.Count > 0 && backRow.Count > 0)
        {
            if (frontRow.Count > 0)
            {
                makeMobRowPosition(rowX, frontRow);
                rowX -= rowSpace;
            }
            if (backRow.Count > 0)
            {
                makeMobRowPosition(rowX, backRow);
            }
        }
        else
        {
            makeGuardTowerPosition();
        }
    }

    /// <summary>
    /// Places one row across x. The side flips before each slot, so the first member lands at
    /// negative y. With space S, three members get y = -S/2, S, -3S/2. Two members use S = three
    /// units and shift by -S/2, giving -S and S/2.
    /// </summary>
    void makeMobRowPosition(float x, List<TeamMember> heros)
    {
        if (heros.Count % 2 != 0)
        {
            heros.Sort((TeamMember hero1, TeamMember hero2) =>
            {
                LevelHeroData levelHero1 = hero1.HeroData as LevelHeroData;
                LevelHeroData levelHero2 = hero2.HeroData as LevelHeroData;
                if (levelHero1 != null && levelHero2 != null)
                {
                    if (levelHero1.getLevelMobConfig().bossFlag != levelHero2.getLevelMobConfig().bossFlag)
                    {
                        return levelHero2.getLevelMobConfig().bossFlag - levelHero1.getLevelMobConfig().bossFlag;
                    }
                }
                if (hero1.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance != hero2.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance)
                {
                    return (int)((hero1.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance - hero2.HeroData.getSkillConfig(SkillColumn.NormalAttack).distance) * 100);
                }
                return hero1.HeroData.getJobId() - hero2.HeroData.getJobId();
            });
        }
        int index = 0;
        int side = 1;
        int offset = heros.Count % 2 == 1 ? 0 : 1;
        float space = SceneConst.lengthUnit(2.0f);
        if (heros.Count == 2)
        {
            space = SceneConst.lengthUnit(3.0f);
        }
        foreach (var hero in heros)
        {
            side *= -1;
            float y = space * (index + 1) / 2f * side - offset * space / 2f;
            index++;
            hero.TeamPosion = new Vector2(x, y);
        }
    }

    /// <summary>
    /// The leader (when set) takes row 0 alone at the centre line. Each later row takes two members
    /// at ±sideSpace, one of them pushed back by stagger, and a lone last member is centred. For
    /// example, four members give: leader at x0, a pair at x0-rowSpace, then one centred member at
    /// x0-2*rowSpace-stagger. The returned x is the next free row behind the last one.
    /// </summary>
    public float makePlayerPosition()
    {
        float x = SceneConst.lengthUnit(-0.2f);
        int row = 0;
        List<TeamMember> heros = new List<TeamMember>();
        if (teamLeader != null)
        {
            heros.Add(teamLeader);
        }
        foreach (var hero in teamHeros)
        {
            if (teamLeader != null && teamLeader == hero)
            {
                continue;
            }
            heros.Add(hero);
        }
        int index = 0;
        int count = heros.Count;
        float rowSpace = SceneConst.lengthUnit(2.0f);
        float stagger = SceneConst.lengthUnit(0.25f);
        float sideSpace = SceneConst.lengthUnit(2.3f);
        while (index < count)
        {
            if (count - index == 1 || row == 0)
            {
                heros[index].TeamPosion = new Vector2(x, 0);
                index++;
                x -= rowSpace;
            }
            else
            {
                // Which side gets the stagger depends on whether the team faces exactly
                // Vector3.right.
                if (facing == Vector3.right)
                {
                    heros[index].TeamPosion = new Vector2(x, sideSpace);
                    index++;
                    heros[index].TeamPosion = new Vector2(x - stagger, -sideSpace);
                    index++;
                }
                else
                {
                    heros[index].TeamPosion = new Vector2(x - stagger, sideSpace);
                    index++;
                    heros[index].TeamPosion = new Vector2(x, -sideSpace);
                    index++;
                }
                x -= rowSpace + stagger;
            }
            row++;
        }
        return x;
    }

    /// <summary>
    /// x accumulates index*step, so members step back by 0, 1, 3, 6… times step while y alternates
    /// sides and widens as in the other layouts.
    /// </summary>
    void makeBossFormationPosition()
    {
        int index = 0;
        int side = 1;
        float x = 0;
        float space = SceneConst.lengthUnit(2.0f);
        float step = SceneConst.lengthUnit(-0.1f);
        foreach (var hero in teamHeros)
        {
            side *= -1;
            x += index * step;
            float y = space * (index + 1) / 2f * side;
            index++;
            hero.TeamPosion = new Vector2(x, y);
        }
    }

    /// <summary>
    /// Integer division index/2 makes the backward drift grow every second member. x runs 0, 0,
    /// step, 2*step, 4*step… and y runs -S/2, S, -3S/2, 2S… with S = space. step is negative, so
    /// later members stand further back.
    /// </summary>
    void makeGuardTowerPosition()
    {
        int index = 0;
        int side = 1;
        float x = 0;
        float space = SceneConst.lengthUnit(2.0f);
        float step = SceneConst.lengthUnit(-0.8f);
        foreach (var hero in teamHeros)
        {
            side *= -1;
            x += index / 2 * step;
            float y = space * (index + 1) / 2f * side;
            index++;
            hero.TeamPosion = new Vector2(x, y);
        }
    }

    /// <summary>
    /// Must run after init so that positions exist. The first sorted member becomes leader before
    /// spawning, so its character is flagged as leader as soon as it is created.
    /// </summary>
    public void createTeam()
    {
        if (teamHeros.Count > 0)
        {
            setTeamLeader(teamHeros[0]);
        }
        foreach (var hero in teamHeros)
        {
            ICharacter logic = createHero(hero);
            // Members whose character failed to spawn are skipped and keep a null HeroLogic.
            if (logic == null)
                continue;
            if (isPlayer())
            {
                if (teamLeader == hero)
                {
                    logic.setLeader(true);
                }
                GameObject charObject = logic.getTransform().gameObject;
                // The prefix check keeps a name from getting "Player#" twice.
                if (!charObject.name.StartsWith("Player#"))
                {
                    charObject.name = "Player#" + charObject.name;
                }
                logic.BattleHeroType = BattleHeroEnum.PlayerHero;
            }
            if (logic.BattleHeroType == BattleHeroEnum.BigBoss)
            {
                bigBossFlag = true;
                bigBoss = hero;
            }
            // Each spawned character reports its death back through heroDead with its own team
            // member.
            logic.DeadListener += () =>
            {
                this.heroDead(logic.teamHero);
            };
        }
        if (isPlayer() == true)
        {
            teamToken = new TeamToken();
            if (PlayerGame.getCurrentLevelType() == LevelTypeEnum.PVP && Player.getPVPManager() != null)
            {
                // In PVP levels with a PVP manager, the token also gets the job list derived from
                // the skill positions.
                teamToken.setTeamMembers(teamHeros, Player.getPVPManager().convertSkillPosToJobList());
            }
            else
            {
                teamToken.setTeamMembers(teamHeros, null);
            }
            
        }
        else if(PlayerGame.isPVPGame() == true)
        {
            teamToken = new TeamToken();
            teamToken.setTeamMembers(teamHeros, null);
        }

    }

    /// <summary>
    /// Links the member and its character in both directions and stamps the team camp on the
    /// character.
    /// </summary>
    ICharacter createHero(TeamMember teamMember)
    {
        Vector3 position = this.getHeroWorldPosition(teamMember);
        Quaternion rotation = teamQuaternion();
        CampEnum camp = getTeamCamp();
        ICharacter autoChar = UnitSpawner.createChar(teamMember.HeroData, position, rotation, camp, true);
        if (autoChar != null)
        {
            autoChar.camp = camp;
            teamMember.HeroLogic = autoChar;
            autoChar.teamHero = teamMember;
            return autoChar;
        }
        return null;
    }

    /// <summary>
    /// Maps (x, y) to (x, 0, y), rotates it so that +X points along facing, then offsets by the
    /// origin in x and z and takes the origin height. A negative formation x therefore places a
    /// member behind the origin relative to facing.
    /// </summary>
    Vector3 getHeroWorldPosition(TeamMember hero)
    {
        Vector2 position = hero.TeamPosion;
        Vector3 rPosition = new Vector3(position.x, 0, position.y);
        Quaternion rotation = Quaternion.FromToRotation(Vector3.right, facing);
        rPosition = rotation * rPosition;
        rPosition.x += origin.x;
        rPosition.z += origin.z;
        rPosition.y = origin.y;
        return rPosition;
    }


    /// <summary>
    /// Starts from the scene rotation plus 180 degrees and turns 60 degrees to one side or the
    /// other, depending on which side of the player-facing direction the team facing lies. With a
    /// scene rotation of 0 the result is a yaw of 120 or 240 degrees.
    /// </summary>
    public Quaternion facingPlayerQuaternion()
    {
        float playerFacingAngle = PlayerGame.getCurrentLevelDetailConfig().sceneRotation();
        Vector3 playerFacingDir = Quaternion.Euler(0, playerFacingAngle, 0) * Vector3.back;
        var angle =  180 + playerFacingAngle + (Vector3.Dot(Vector3.up, Vector3.Cross(playerFacingDir, facing)) < 0 ? -1 : 1) * 60;
        return Quaternion.Euler(0, angle, 0);
    }

    /// <summary>
    /// Builds a pure yaw rotation from the angle that BSCommon.AngleAroundAxis gives between world
    /// forward and facing around up.
    /// </summary>
    public Quaternion teamQuaternion()
    {
        float angle = BSCommon.AngleAroundAxis(Vector3.forward, facing, Vector3.up);
        return Quaternion.Euler(0, angle, 0);
    }

    /// <summary>
    /// Only Orig members count here; cage and helper members do not keep the team alive. heroDead,
    /// by contrast, checks every member.
    /// </summary>
    public bool isTeamAlive()
    {
        foreach (var member in teamHeros)
        {
            if (member.origMember && member.Alive)
            {
                return true;
            }
        }
        return false;
    }
 
    public void facingToPlayer()
    {
        foreach (var member in teamHeros)
        {
            if (member.Alive)
                member.HeroLogic.facingUser();
        }
    }

    /// <summary>
    /// Destroys the spawned characters but leaves the member lists as they are.
    /// </summary>
    public void delete()
    {
        foreach (var member in teamHeros)
        {
            if (member.HeroLogic != null)
            {
                member.HeroLogic.destroy();
            }
        }
    }

    /// <summary>
    /// Only rewrites TeamPosion values; spawned characters pick them up through later follow
    /// commands.
    /// </summary>
    public void regroupBossFormate()
    {
        makeBossFormationPosition();
    }

    public void teamCheer()
    {
        facingToPlayer();
        BSAudio.playUI(Text.getAudioName("battle_win"));

        foreach (var member in teamHeros)
        {
            if (member.Alive)
                member.HeroLogic.cheer();
        }
    }

    /// <summary>
    /// Wraps an existing character in a one-member team with default facing, origin and camp. No
    /// leader is set and no positions are computed.
    /// </summary>
    public static Team defaultTeam(LogicCharacter logic)
    {
        Team team = new Team();
        TeamMember member = new TeamMember();
        member.team = team;
        member.HeroLogic = logic;
        member.HeroData = logic.getBattleData().heroData;
        team.teamHeros.Add(member);
        return team;
    }


    /// <summary>
    /// Recomputing the layout after the leader changes lets the player formation put the new leader
    /// in row 0.
    /// </summary>
    public void changeTeamLeader(TeamMember teamHero)
    {
        setTeamLeader(teamHero);
        makePosition();
        GameEvent.pulishGameEvent((int)GameEventType.TeamLeaderChange);
        if(onTeamleaderChange != null)
        {
            onTeamleaderChange();
        }
    }

    /// <summary>
    /// When the dead member was leader, the first alive member in teamHeros order takes over. If
    /// none is alive, the leader is kept and onTeamAllDead fires below.
    /// </summary>
    public void heroDead(TeamMember hero)
    {
        if(onHeroDead != null)
        {
            onHeroDead(hero);
        }
        if (hero == teamLeader)
        {
            foreach (var member in teamHeros)
            {
                if (member.Alive)
                {
                    this.changeTeamLeader(member);
                    break;
                }
            }
        }
        foreach (var member in teamHeros)
        {
            if (member.Alive)
            {
                return;
            }
        }
        if (onTeamAllDead != null)
        {
            onTeamAllDead();
        }
    }

    public List<TeamMember> getAllTeamHeros()
    {
        return teamHeros;
    }


    public List<TeamMember> getAliveTeamHeros()
    {
        List<TeamMember> heros = new List<TeamMember>();
        foreach (var hero in teamHeros)
        {
            if (hero.Alive)
            {
                heros.Add(hero);
            }
        }
        return heros;
    }

    public TeamMember this[int index]
    {
        get { return teamHeros[index]; }
    }
    public int Count
    {
        get { return teamHeros.Count; }
    }

    public bool isBigBossTeam()
    {
        return bigBossFlag;
    }
    public TeamMember getBigBoss()
    {
        return bigBoss;
    }

    /// <summary>
    /// Cleared lazily by getFocusTarget once the target dies.
    /// </summary>
    ITarget focusTarget = null;

    /// <summary>
    /// Dead targets are ignored. The previous target is unmarked before the new one is marked, so
    /// at most one target carries the focus state set by this team, and every alive member with an
    /// ICharAI is commanded to attack it.
    /// </summary>
    public void focusOn(ITarget target)
    {
        if(!target.Alive)
        {
            return;
        }
        Effect effect = null;
        if (target is ICharacter)
        {
            effect = EffectUtil.createOnCharacter(target as ICharacter, global::BodyPositionEnum.Chest, EffectTable.Fight_FocusFire, EffectAttachMode.AttachNoRotation);
        }
        else
        {
            effect = EffectUtil.createOnSimpleObject(target.getDefaultHitTransform(), EffectTable.Fight_FocusFire, EffectAttachMode.AttachNoRotation);
        }
        effect.lifeTime = 2000;
        if (focusTarget != null)
        {
            focusTarget.focused(false);
        }
        focusTarget = target;
        focusTarget.focused(true);
        foreach(var member in  getAliveTeamHeros())
        {
            ICharAI charAi = member.HeroLogic.getAI() as ICharAI;
            if (charAi != null)
            {
                charAi.commandTarget(target);
            }
        }

    }

    public ITarget getFocusTarget()
    { 
        if(focusTarget!=null && !focusTarget.Alive)
        {
            focusTarget = null;
        }
        return focusTarget;
    }

    /// <summary>
    /// Besides this team's own callback, the alert is passed to every other entry in the stage's
    /// grouped team list, each cast to Team, whenever groupId is set; the list is not filtered by
    /// groupId here.
    /// </summary>
    public void alertEnemy(ITarget target)
    {
        if (OnAlertEnemy != null)
        {
            OnAlertEnemy(target);
        }
        if(!string.IsNullOrEmpty(groupId))
        {
            foreach(Team anotherTeam in SceneBuilder.Instance.mobaStage.groupedTeam)
            {
                if((anotherTeam != this) && (anotherTeam.OnAlertEnemy != null))
                {
                    anotherTeam.OnAlertEnemy(target);
                }
            }
        }
    }

    /// <summary>
    /// The front row and pets start at once, while the middle and back rows start after delays of
    /// 500 and 1000 passed to BSTimer. Alive is checked when each timer fires, so members that die
    /// in the meantime are skipped.
    /// </summary>
    public void startFight()
    {

        foreach (var member in frontRow)
        {
            if (member.Alive)
               member.HeroLogic.getAI().startFight();
        }
        BSTimer.startTimer(500, _ =>
        {
            foreach (var member in middleRow)
            {
                if (member.Alive)
                    member.HeroLogic.getAI().startFight();
            }
        }, null);

        BSTimer.startTimer(1000, _ =>
        {
            foreach (var member in backRow)
            {
                if (member.Alive)
                    member.HeroLogic.getAI().startFight();
            }
        }, null);
        foreach (var member in teamPets)
        {
            if (member.Alive)
                member.HeroLogic.getAI().startFight();
        }
    }

    /// <summary>
    /// Each follower offset is its formation slot minus the leader's, as (x, 0, y). For example, a
    /// leader at (0,0) and a member at (-2,1) give (-2,0,1).
    /// </summary>
    public void teamMoveTo(Vector3 position)
    {
        leaderMoveTo(position);
        foreach (var member in getAliveTeamHeros())
        {
            if (member != teamLeader)
            {
                ICharAI ai = member.HeroLogic.getAI() as ICharAI;
                if (ai == null)
                {
                    continue;
                }
                Vector2 leaderPosition = teamLeader.TeamPosion;
                Vector2 memberPosition = member.TeamPosion;
                Vector2 leaderFormation = memberPosition - leaderPosition;
                Vector3 leaderFormationWorld = new Vector3(leaderFormation.x, 0, leaderFormation.y);
                ai.followTarget(teamLeader.HeroLogic, leaderFormationWorld);
            }
        }
    }

    /// <summary>
    /// The road navigation drives only the leader; the rest are then set to follow it.
    /// </summary>
    public void teamMarch(RoadNavigation roadNav)
    {
        roadNav.startNavigation(getLeader().HeroLogic, false);
        teamFollowLeader();
    }

    public void teamFollowLeader()
    {
        foreach (var member in getAliveTeamHeros())
        {
            if (member != teamLeader)
            {
                ICharAI ai = member.HeroLogic.getAI() as ICharAI;
                if (ai == null)
                {
                    continue;
                }
                Vector2 leaderPosition = teamLeader.TeamPosion;
                Vector2 memberPosition = member.TeamPosion;
                Vector2 leaderFormation = memberPosition - leaderPosition;
                Vector3 leaderFormationWorld = new Vector3(leaderFormation.x, 0, leaderFormation.y);
                ai.followTarget(teamLeader.HeroLogic, leaderFormationWorld);
            }
        }
    }

    /// <summary>
    /// Needs a non-null leader; a dead leader or one without an ICharAI ignores the command.
    /// </summary>
    public void leaderMoveTo(Vector3 position)
    {
        if (!teamLeader.Alive)
        {
            return;
        }
        ICharAI ai = teamLeader.HeroLogic.getAI() as ICharAI;
        if (ai == null)
        {
            return;
        }
        ai.commandMoveTo(position);
    }

    /// <summary>
    /// Stops the leader by ordering it to move to where it already stands.
    /// </summary>
    public void leaderStop()
    {
        if (teamLeader.Alive)
        {
            ICharAI ai = teamLeader.HeroLogic.getAI() as ICharAI;
            if (ai == null)
            {
                return;
            }
            ai.commandMoveTo(teamLeader.HeroLogic.getPosition());
        }
    }

    public TeamMember getLeader()
    {
        return teamLeader;
    }

    public int getTeamRage()
    {
        return teamRage;
    }

    /// <summary>
    /// Unlike addTeamRage, this neither clamps nor notifies TeamRageListener.
    /// </summary>
    public void setTeamRage(int rage)
    {
        teamRage = rage;
    }

    /// <summary>
    /// Clamps the total to 0..teamRageMax before notifying, so 1900 + 300 reports 2000 and 100 -
    /// 300 reports 0.
    /// </summary>
    public void addTeamRage(int rage)
    {
        teamRage += rage;
        if (teamRage < 0)
        {
            teamRage = 0;
        }
        if (teamRage > teamRageMax)
        {
            teamRage = teamRageMax;
        }
        if(TeamRageListener != null)
        {
            TeamRageListener(teamRage);
        }
    }

    /// <summary>
    /// For example, 500 rage gives 0.25.
    /// </summary>
    public float getTeamRageNormal()
    {
        return (float)teamRage / teamRageMax;
    }


    /// <summary>
    /// member must not be null. The leader mark is created after a delay of 500, and the callback
    /// reads teamLeader when it fires, so a later leader change before then moves the mark to the
    /// newest leader.
    /// </summary>
    public void setTeamLeader(TeamMember member)
    {
        TeamMember oldTeamLeader = teamLeader;
        teamLeader = member;

        if (oldTeamLeader != null && oldTeamLeader.HeroLogic != null)
        {
            oldTeamLeader.HeroLogic.setLeader(false);
        }

        if(teamLeader.HeroLogic != null)
        {
            teamLeader.HeroLogic.setLeader(true);
        }

        if (!isPlayer())
        {
            return;
        }
        LeaderMark.destory();
        BSTimer.startTimer(500, _ =>
        {
            LeaderMark.create(teamLeader.HeroLogic);
        }, null);
    }

    /// <summary>
    /// Adds an already spawned character as a member and forces it into CampBlue. Cage members
    /// trigger a full re-layout. Other types get a slot three units to the side of the leader. The
    /// new AI then follows the leader at that offset, so a leader must already exist.
    /// </summary>
    public void addExtra(ICharacter hero, TeamMember.MemberType type)
    {
        TeamMember teamHero = this.addTeamHero(hero.getHeroData());
        teamHero.memberType = type;
        teamHero.HeroLogic = hero;
        hero.teamHero = teamHero;
        hero.camp = CampEnum.CampBlue;
        if (type == TeamMember.MemberType.Cage)
        {
            makePosition();
        }
        else
        {
            Vector2 temporaryPoint = teamLeader.TeamPosion + new Vector2(0, SceneConst.lengthUnit(3.0f));
            teamHero.TeamPosion = temporaryPoint;
        }
        ICharAI helperAI = UnitSpawner.addAiToCharacter(hero);
        Vector2 leaderPosition = teamLeader.TeamPosion;
        Vector2 memberPosition = teamHero.TeamPosion;
        Vector2 leaderFormation = memberPosition - leaderPosition;
        Vector3 leaderFormationWorld = new Vector3(leaderFormation.x, 0, leaderFormation.y);
        helperAI.followTarget(getLeader().HeroLogic, leaderFormationWorld);
    }

    /// <summary>
    /// Matches by character reference, so cage and helper members count as well.
    /// </summary>
    public bool containHero(ICharacter hero)
    {
        foreach(TeamMember teamMember in teamHeros)
        {
            if(teamMember.HeroLogic == hero)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only alive members that have a spawned character feed the crowd centre.
    /// </summary>
    public Vector3 teamCenter()
    {
        List<ITarget> charTargets = new List<ITarget>();
        foreach(TeamMember teamMember in this.getAliveTeamHeros())
        {
            if(teamMember.HeroLogic == null)
            {
                continue;
            }
            charTargets.Add(teamMember.HeroLogic);
        }
        CrowdArea crowdArea = new CrowdArea(charTargets);
        return crowdArea.getCenter();
    }
}
