/*
 * Tests build teams from table rows through hero and team, register a MOBAControl as the current
 * game, and step the engine frame by frame, counting 30 frames for each second of play. playToEnd
 * listens on the game's event bus for GameComplete and returns its win flag, or null if the frame
 * budget runs out first. The constructor loads the tables, seeds BSRandom with 3 and puts the
 * spawner in battle mode. Dispose clears buffs, timers, the current game and the loop, so none of
 * it reaches the next test.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using Xunit;

/// <summary>
/// The unit layer as a fight uses it: teams spawned from the shipped mob and skill rows, their
/// AIs, casts and the game's end.
/// </summary>
public class UnitTests : IDisposable
{
    /// <summary>
    /// Job ids written into the row's job attribute by hero; level10101 passes 3 as a bare number
    /// for its third hero.
    /// </summary>
    const int Knight = 1, Mage = 2, Priestess = 5;

    public UnitTests()
    {
        TableLoader.loadAll();
        // A fixed seed makes each run take the same random rolls, so the fight outcomes asserted
        // below repeat.
        BSRandom.seed(3);
        UnitSpawner.init();
        UnitSpawner.battleMode(true);
        AuraPool.clear();
    }

    public void Dispose()
    {
        BuffDriver.Instance.clear();
        BSTimer.clear();
        // Several tests register a game with setCurrentGame, so clearing it keeps the next test
        // from starting with a stale one.
        PlayerGame.setCurrentGame(null, null);
        EngineLoop.Reset();
    }

    // A level row's hero, as a level file gives it (also used by the screen and battle-rule tests).
    internal static HeroData hero(int jobId, int level)
    {
        XmlDocument row = new XmlDocument();
        // For a level 5 knight the row is <m job="1" level="5" sl="1"/>, read through
        // LevelMob.readXml in the same way as a row from a level file.
        row.LoadXml("<m job=\"" + jobId + "\" level=\"" + level + "\" sl=\"1\"/>");
        return LevelHeroData.createLevelHeroData(LevelMob.readXml(row.DocumentElement), null);
    }

    internal static Team team(CampEnum camp, Vector3 origin, Vector3 facing, bool player, params HeroData[] heroes)
    {
        // The constructor takes facing before origin. init then gets the hero list and createTeam
        // spawns the units, in that order.
        Team team = new Team(facing, origin, player, camp);
        team.init(new List<HeroData>(heroes));
        team.createTeam();
        return team;
    }

    static bool? playToEnd(MOBAControl game, int seconds)
    {
        bool? won = null;
        // The listener records the first GameComplete argument as the win flag, and it is added
        // before startPlay so it is in place from the start.
        game.getEventBus().eventListener += (gameEvent, args) =>
        {
            if (gameEvent == (int)GameEventType.GameComplete)
                won = (bool)args[0];
        };
        game.startPlay();
        // The frame budget is 30 per second, so 120 seconds is 3600 frames. The loop stops on the
        // frame GameComplete arrives, and won stays null if the game never ends.
        for (int frame = 0; won == null && frame < 30 * seconds; frame++)
            EngineLoop.Frame();
        return won;
    }

    // A level 5 knight's team (the game's) and a mage's team, 12 apart, set to fight.
    static MOBAControl knightAgainstMage(int mageLevel, out Team blue, out Team red)
    {
        blue = team(CampEnum.CampBlue, new Vector3(-6, 0, 0), Vector3.right, false, hero(Knight, 5));
        red = team(CampEnum.CampRed, new Vector3(6, 0, 0), Vector3.left, false, hero(Mage, mageLevel));
        // Only the blue team is handed to the game, and its death is what loses the game in the
        // first test.
        MOBAControl game = new MOBAControl(blue, null, 0);
        PlayerGame.setCurrentGame(game, null);
        blue.startFight();
        red.startFight();
        return game;
    }

    [Fact]
    public void AKnightAndAStrongerMageWalkIntoReachAndFightUntilThePlayersTeamIsDeadAndTheGameIsLost()
    {
        Team blue, red;
        MOBAControl game = knightAgainstMage(15, out blue, out red);

        bool? won = playToEnd(game, 120);

        // False, not null: the game ended and reported a loss within the budget.
        Assert.False(won);
        Assert.False(blue.isTeamAlive());
        ICharacter mage = red[0].HeroLogic;
        // The mage dealt at least the knight's full health, which killed the only blue hero, and
        // it also took some damage in return.
        Assert.True(mage.getDamageCount() >= blue[0].HeroLogic.getMaxHealth());
        Assert.True(mage.getHealth() < mage.getMaxHealth());
        Assert.Empty(UnitSpawner.getPlayerChars());
    }

    [Fact]
    public void ALevelsStagesAndTowerWaitInPlaceAndAnAutoFightingTeamClearsThemOneByOne()
    {
        // The scene's objects: the three stage anchors and the towers t1 and t2 by the road.
        LevelDetailConfig level = LevelDetailConfig.loadDetail(10101);
        PlayerGame.placeScene(level);
        SceneBuilder.init(level);
        MobaStage stages = SceneBuilder.Instance.mobaStage;
        ITower tower = UnitSpawner.getTower("t1");
        Assert.Equal(3, stages.stageTriggers.Count);
        // Eight monsters stand at the stages before any team is placed.
        Assert.Equal(8, SceneBuilder.Instance.monsterCount);

        Team blue = team(CampEnum.CampBlue, Vector3.zero, Vector3.right, true, hero(Knight, 60), hero(Mage, 60));
        MOBAControl game = new MOBAControl(blue, SceneBuilder.Instance, 0);
        PlayerGame.setCurrentGame(game, level);
        // autoFight is set before playToEnd starts play, so the team moves through the stages with
        // no further input.
        game.autoFight = true;
        bool? won = playToEnd(game, 300);

        Assert.True(won);
        Assert.All(stages.stageTriggers, stage => Assert.True(stage.isFinish()));
        Assert.False(tower.Alive);
        // Alive alone would also be false for a tower that was never fought, so the damage count
        // shows the team brought it down.
        Assert.True(tower.getDamageCount() > 0);
        Assert.False(UnitSpawner.hasAliveEnemy());
        Assert.True(blue.isTeamAlive());
        // Won in time (120 s) with every hero alive: all three stars.
        bool star1, star2, star3;
        game.checkStar(out star1, out star2, out star3);
        Assert.True(star1 && star2 && star3);
    }

    // Level 10101's scene with a team of that level (knight, mage, archer) at its start.
    static MOBAControl level10101(int heroLevel, int timeLimit, out Team blue)
    {
        LevelDetailConfig level = LevelDetailConfig.loadDetail(10101);
        PlayerGame.placeScene(level);
        SceneBuilder.init(level);
        // A player team of three heroes, unlike the non-player teams in knightAgainstMage.
        blue = team(CampEnum.CampBlue, Vector3.zero, Vector3.right, true, hero(Knight, heroLevel), hero(Mage, heroLevel), hero(3, heroLevel));
        // timeLimit goes straight to MOBAControl. ALevelNotWonWithinItsTimeLimitIsLost passes 3
        // and sees the game end about 3 seconds in.
        MOBAControl game = new MOBAControl(blue, SceneBuilder.Instance, timeLimit);
        PlayerGame.setCurrentGame(game, level);
        return game;
    }

    [Fact]
    public void ATeamSentOnByHandReachesTheTowersOfTheStagesItHasDoneAndWinsWithoutTheStarOfAHeroLost()
    {
        Team blue;
        MOBAControl game = level10101(30, 0, out blue);
        game.startPlay();
        // The next-stage arrow pressed whenever the team stands idle.
        for (int frame = 0; !game.isFinish && frame < 30 * 300; frame++)
        {
            EngineLoop.Frame();
            // couldNavigation is checked after each frame, and goNextStage is called only when it
            // holds. The loop ends on isFinish or after 9000 frames.
            if (game.couldNavigation())
                game.goNextStage();
        }

        Assert.True(game.isWin());
        Assert.False(UnitSpawner.getTower("t2").Alive);
        // At level 30 at least one of the three heroes dies. That costs the third star, while the
        // first two still hold.
        Assert.True(blue.getAliveTeamHeros().Count < 3);
        bool star1, star2, star3;
        game.checkStar(out star1, out star2, out star3);
        Assert.True(star1 && star2);
        Assert.False(star3);
    }

    [Fact]
    public void ALevelNotWonWithinItsTimeLimitIsLost()
    {
        Team blue;
        MOBAControl game = level10101(60, 3, out blue);
        // The game ends between 2.9 and 3.1 seconds after this reading, well inside the 10 seconds
        // given, and the team is still alive, so the loss comes from the time limit.
        float start = Time.time;
        Assert.False(playToEnd(game, 10));
        Assert.InRange(Time.time - start, 2.9f, 3.1f);
        Assert.True(blue.isTeamAlive());
    }

    [Fact]
    public void TheRageATeamsUnitsGainFillsTheTeamsRageBar()
    {
        Team blue, red;
        MOBAControl game = knightAgainstMage(5, out blue, out red);
        float shown = 0;
        // The listener keeps only the last value the game pushes.
        game.teamRageListener += rage => shown = rage;

        for (int frame = 0; frame < 30 * 8; frame++)
            EngineLoop.Frame();

        int rage = blue[0].HeroLogic.getRage();
        Assert.True(rage > 0);
        // With a single hero, the team's rage equals that hero's rage, while the listener's last
        // value is the normalized form rather than the raw count.
        Assert.Equal(rage, game.getPlayerTeamRage());
        Assert.Equal(game.getPlayerTeamRageNormalized(), shown);
    }

    [Fact]
    public void TheTeamModeSwitchMakesTheTeamFollowItsLeader()
    {
        Team blue = team(CampEnum.CampBlue, Vector3.zero, Vector3.right, true, hero(Knight, 5), hero(Mage, 5));
        MOBAControl game = new MOBAControl(blue, null, 0);
        PlayerGame.setCurrentGame(game, null);
        GameObject button = new GameObject("teamMode");
        button.AddComponent<UIToggle>();
        button.AddComponent<TeamMode>();
        // other is whichever of the two heroes is not the leader, so the test holds whichever one
        // the team picks.
        ICharacter leader = blue.getLeader().HeroLogic, other = blue[0] == blue.getLeader() ? blue[1].HeroLogic : blue[0].HeroLogic;
        Vector3 stays = other.getPosition();

        // With team mode off, two seconds after the leader is sent to (12, 0, 0), the other hero
        // is still exactly where it started.
        blue.leaderMoveTo(new Vector3(12, 0, 0));
        for (int frame = 0; frame < 30 * 2; frame++)
            EngineLoop.Frame();
        Assert.Equal(stays, other.getPosition());

        // SendMessage reaches TeamMode's OnClick on the button. After four more seconds the game
        // is in team mode, the leader is at (12, 0, 0) and the other stands within 3 of it.
        button.SendMessage("OnClick");
        for (int frame = 0; frame < 30 * 4; frame++)
            EngineLoop.Frame();
        Assert.True(game.teamMode);
        Assert.Equal(new Vector3(12, 0, 0), leader.getPosition());
        Assert.InRange((other.getPosition() - leader.getPosition()).magnitude, 0, 3);
    }

    [Fact]
    public void APrayerHealsTheAlliesInItsReachNotTheEnemyItIsCastAt()
    {
        Team blue = team(CampEnum.CampBlue, Vector3.zero, Vector3.right, false, hero(Priestess, 5), hero(Knight, 5));
        Team far = team(CampEnum.CampBlue, new Vector3(30, 0, 0), Vector3.right, false, hero(Knight, 5));
        Team red = team(CampEnum.CampRed, new Vector3(4, 0, 0), Vector3.left, false, hero(Mage, 5));
        List<ICharacter> all = new List<ICharacter> { blue[0].HeroLogic, blue[1].HeroLogic, far[0].HeroLogic, red[0].HeroLogic };
        // Every unit first loses 300 health, so any heal shows as a rise from -300.
        foreach (ICharacter c in all)
            c.getBattleData().changeHealth(-300);
        SkillInput input = new SkillInput();
        input.inputTarget = red[0].HeroLogic;

        // Skill 500 is cast as the blue leader's ultimate at the red mage. After one frame the two
        // blue heroes near the origin are healed 100, to -200. The blue knight at x 30 and the
        // mage at x 4 stay at -300.
        new LocalSkillActor(blue.getLeader().HeroLogic).SpawnSkillPerform(SkillTable.getSkill(500), SkillColumn.SkillUltimate, input, 0);
        EngineLoop.Frame();

        Assert.Equal(new[] { -200, -200, -300, -300 }, all.ConvertAll(c => c.getHealth() - c.getMaxHealth()));
    }

    [Fact]
    public void ALeaderStunnedOnItsWayWalksOnAfterwards()
    {
        Team blue = team(CampEnum.CampBlue, Vector3.zero, Vector3.right, false, hero(Knight, 5));
        ICharacter knight = blue[0].HeroLogic;

        blue.leaderMoveTo(new Vector3(12, 0, 0));
        for (int frame = 0; frame < 30; frame++)
            EngineLoop.Frame();
        // The stun lands after one second of walking toward (12, 0, 0), and five more seconds are
        // enough for the knight to walk on and end exactly on that point.
        knight.stun(1);
        for (int frame = 0; frame < 30 * 5; frame++)
            EngineLoop.Frame();

        Assert.Equal(new Vector3(12, 0, 0), knight.getPosition());
    }

    static MOBAControl switchGame()
    {
        // Saved preferences are wiped before Player.create, so values stored by an earlier run do
        // not carry over into the switches.
        PlayerPrefs.DeleteAll();
        Player.create(null);
        // An empty Team is enough here, since these tests only check the switches.
        MOBAControl game = new MOBAControl(new Team(), null, 0);
        PlayerGame.setCurrentGame(game, null);
        return game;
    }

    [Fact]
    public void TheAutoSkillSwitchSetsTheGameAndIsKeptButSnapsOffBeforeItsLevelIsWon()
    {
        UIManager.create();
        MOBAControl game = switchGame();
        GameObject button = new GameObject("autoSkill");
        button.AddComponent<UIToggle>();
        button.AddComponent<AutoSkill>();
        // One frame lets the button's scripts set themselves up before the first click.
        EngineLoop.Frame();

        // Until the final normal level reaches FormulaTable.g_bAutioSkill, the click leaves auto
        // skill off in both the game and LocalStorage and shows the autoSkill text as a tip
        // instead.
        button.SendMessage("OnClick");
        Assert.False(game.autoSkill);
        Assert.False(LocalStorage.AutoSkill);
        GameObject tip = UIManager.inst.getView<CommonTipView>().transform.Find("TipLabel").gameObject;
        Assert.Equal(Text.getText("autoSkill"), tip.GetComponent<UILabel>().text);

        // With finalNormalLevel at that value the switch is open, and the next click turns auto
        // skill on in both places.
        Player.getPVEManager().finalNormalLevel = FormulaTable.g_bAutioSkill;
        button.SendMessage("OnClick");
        Assert.True(game.autoSkill);
        Assert.True(LocalStorage.AutoSkill);
    }

    [Fact]
    public void TheAutoFightSwitchIsCheckedWhileAutoFightIsOff()
    {
        MOBAControl game = switchGame();
        GameObject button = new GameObject("autoFight");
        new GameObject("effect").transform.parent = button.transform;
        UIToggle toggle = button.AddComponent<UIToggle>();
        button.AddComponent<AutoFightNew>();
        EngineLoop.Frame();
        Assert.False(game.autoFight);
        // The toggle reads checked while auto fight is off: its value is the inverse of
        // game.autoFight.
        Assert.True(toggle.value);

        button.SendMessage("OnClick");
        Assert.True(game.autoFight);
        // Turning auto fight off through the game rather than the button also sets the toggle back
        // to checked, once a frame has run.
        game.setAutoFight(false);
        EngineLoop.Frame();
        Assert.True(toggle.value);
    }
}
