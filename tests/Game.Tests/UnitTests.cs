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
    const int Knight = 1, Mage = 2;

    public UnitTests()
    {
        TableLoader.loadAll();
        BSRandom.seed(3);
        UnitSpawner.init();
        UnitSpawner.battleMode(true);
        AuraPool.clear();
    }

    public void Dispose()
    {
        BuffDriver.Instance.clear();
        BSTimer.clear();
        PlayerGame.setCurrentGame(null, null);
        EngineLoop.Reset();
    }

    static Team team(int jobId, CampEnum camp, Vector3 origin, Vector3 facing)
    {
        XmlDocument row = new XmlDocument();
        row.LoadXml("<m job=\"" + jobId + "\" level=\"5\" sl=\"1\"/>");
        Team team = new Team(facing, origin, false, camp);
        team.init(new List<HeroData> { LevelHeroData.createLevelHeroData(LevelMob.readXml(row.DocumentElement), null) });
        team.createTeam();
        return team;
    }

    [Fact]
    public void AKnightAndAMageWalkIntoReachAndFightUntilOneSideIsDeadAndTheGameEnds()
    {
        Team blue = team(Knight, CampEnum.CampBlue, new Vector3(-6, 0, 0), Vector3.right);
        Team red = team(Mage, CampEnum.CampRed, new Vector3(6, 0, 0), Vector3.left);
        MOBAControl game = new MOBAControl(blue, null, 0);
        PlayerGame.setCurrentGame(game, null);
        bool? won = null;
        game.getEventBus().eventListener += (gameEvent, args) =>
        {
            if (gameEvent == (int)GameEventType.GameComplete)
                won = (bool)args[0];
        };

        game.startPlay();
        red.startFight();
        int frames = 0;
        while (won == null && frames++ < 30 * 120)
            EngineLoop.Frame();

        Assert.NotNull(won);
        Assert.Equal(won.Value, !red.isTeamAlive());
        Assert.NotEqual(blue.isTeamAlive(), red.isTeamAlive());
        ICharacter winner = (won.Value ? blue : red)[0].HeroLogic;
        Assert.True(winner.getDamageCount() > 0);
        Assert.Equal(won.Value, UnitSpawner.getPlayerChars().Count == 1);
    }
}
