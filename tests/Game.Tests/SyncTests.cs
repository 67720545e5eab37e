using System;
using GameServerStub;
using UnityEngine;
using xclient;
using Xunit;

/// <summary>
/// A fight kept in step between two players' clients through the stand-in server: each client
/// holds the same knight and mage, one sending a unit's casts, the other following them. The two
/// clients take turns at the one scene: the first plays, then the second reads what came for it.
/// </summary>
public class SyncTests : IDisposable
{
    const int Knight = 1, Mage = 2;
    readonly GameServer server = new GameServer(NetworkTests.worldText());
    readonly NetworkSession first = new NetworkSession(), second = new NetworkSession();

    public SyncTests()
    {
        TableLoader.loadAll();
        int port = server.start(0);
        login(first, "guest", port);
        login(second, "second", port);
    }

    public void Dispose()
    {
        first.close();
        second.close();
        server.stop();
        BuffDriver.Instance.clear();
        EngineLoop.Reset();
        NetworkSession.instance = new NetworkSession();
    }

    static void login(NetworkSession session, string platformId, int port)
    {
        NetworkSession.instance = session;
        Assert.True(session.connect("127.0.0.1", port));
        Assert.True(session.waitFor(NetworkMsg.login(platformId, (resp, errCode) => Assert.Equal(Errors.OK, errCode)), 5000));
    }

    // The client's scene, its network session the program's: the knight and the mage, the one
    // made as the sender, the other as the follower.
    static LogicCharacter[] scene(NetworkSession session, bool knightSends)
    {
        EngineLoop.Reset();
        NetworkSession.instance = session;
        UnitSpawner.init();
        Func<HeroData, Vector3, CampEnum, ICharacter> sender = (hero, at, camp) => UnitSpawner.createSyncGenChar(hero, at, Quaternion.identity, camp, false);
        Func<HeroData, Vector3, CampEnum, ICharacter> follower = (hero, at, camp) => UnitSpawner.createSyncChar(hero, at, Quaternion.identity, camp, false);
        ICharacter knight = (knightSends ? sender : follower)(UnitTests.hero(Knight, 5), Vector3.zero, CampEnum.CampBlue);
        ICharacter mage = (knightSends ? follower : sender)(UnitTests.hero(Mage, 5), Vector3.right * 2, CampEnum.CampRed);
        return new LogicCharacter[] { (LogicCharacter)knight, (LogicCharacter)mage };
    }

    static void run(NetworkSession session, Func<bool> done)
    {
        for (int frame = 0; !done() && frame < 300; frame++)
        {
            session.update();
            EngineLoop.Frame();
            System.Threading.Thread.Sleep(2);
        }
        Assert.True(done());
    }

    [Fact]
    public void TheFollowingKnightCastsTheSendersSkillOnTheSameMageForTheSameDamage()
    {
        LogicCharacter[] mine = scene(first, true);
        mine[0].castSkillOnTarget(SkillColumn.NormalAttack, mine[1]);
        run(first, () => mine[1].getHealth() < mine[1].getMaxHealth() && first.queue.queueCount() + first.queue.waitRespCount() == 0);
        int damage = mine[1].getMaxHealth() - mine[1].getHealth();

        LogicCharacter[] theirs = scene(second, false);
        ITarget castAt = null;
        IAttacker hurtBy = null;
        int hurt = 0;
        theirs[0].OnCastSkill += (target, column) => castAt = target;
        theirs[1].DamageListener += (attacker, column, amount) => { hurtBy = attacker; hurt += amount; };
        run(second, () => hurt > 0);

        Assert.Same(theirs[1], castAt);
        Assert.Equal(SkillColumn.NormalAttack, theirs[0].getSkillCasting());
        Assert.Same(theirs[0], hurtBy);
        Assert.Equal(damage, hurt);
        Assert.Equal(theirs[1].getMaxHealth() - damage, theirs[1].getHealth());
    }
}
