/*
 * Drives the game's screens end to end against a local game server. Each test logs a guest in over
 * a socket, builds the main view, then clicks through screens by sending "OnClick" and "OnPress"
 * messages to named objects and checks labels, sprites and active flags. The constructor and
 * Dispose wrap each test in shared static state (the session instance, the engine scene, timers
 * and pools), which is why tests here must not overlap. The helpers chain the common paths:
 * battleInfo opens a stage, fight starts it and returns the game, playToEnd finishes it on
 * auto-fight, and run pumps messages and frames until a condition holds. A server reply is awaited
 * by waiting on the last queued request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameServerStub;
using Protocol;
using UnityEngine;
using xclient;
using Xunit;

/// <summary>
/// The screens as the game opens them: the fight screen when a battle starts and its result
/// panels when it ends, the toggles on it.
/// </summary>
public class ScreensTests : IDisposable
{
    /// <summary>
    /// The world is read into the server at construction, and tests edit its state directly through
    /// serverPart before the client fetches it.
    /// </summary>
    readonly GameServer server;
    readonly NetworkSession session = new NetworkSession();
    /// <summary>
    /// The port the server reports once started; the second-player test connects another session to
    /// it.
    /// </summary>
    readonly int port;

    public ScreensTests()
    {
        // world.json is read from the test assembly's output folder, so it must be copied there
        // with the build.
        server = new GameServer(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "world.json")));
        // Set before the tables load and the login runs, so every request made through
        // NetworkSession.instance goes over this session.
        NetworkSession.instance = session;
        TableLoader.loadAll();
        // Started with 0 and the returned port kept; the sessions connect to that value, not to a
        // fixed one.
        port = server.start(0);
        Assert.True(session.connect("127.0.0.1", port));
        LoginResp login = null;
        // The callback stores the reply; waitFor returns true only if the reply came within 5000
        // ms, so login is set by the time Player.create reads it.
        Assert.True(session.waitFor(NetworkMsg.login("guest", (object r, int errCode) => login = (LoginResp)r), 5000));
        Player.create(login);
        // The campaign is cleared up to 10103.
        Player.getPVEManager().tryGetPVEData();
        // The PVE request just queued is the last pending message; waiting on it makes the
        // campaign progress known before any map is built.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        // The reset comes after the network setup and before any UI is made, so scene objects left
        // by an earlier test are gone before the main view opens.
        EngineLoop.Reset();
        // The seed is set before any scene object or battle exists, so random draws in every test
        // start from the same point.
        BSRandom.seed(3);
        UIManager.create();
        UIManager.inst.openMainView();
        // One frame is stepped so the freshly opened main view has run once before the first
        // click.
        EngineLoop.Frame();
    }

    public void Dispose()
    {
        // Static state outlives a test: buffs, timers and auras are cleared and the scene reset so
        // the next test starts from nothing.
        BuffDriver.Instance.clear();
        BSTimer.clear();
        AuraPool.clear();
        EngineLoop.Reset();
        // With the current game cleared, the next test sees a game only if it starts one itself.
        PlayerGame.setCurrentGame(null, null);
        // The session is closed before the server stops; the instance is then replaced by a fresh
        // unconnected session so nothing keeps using the closed one.
        session.close();
        server.stop();
        NetworkSession.instance = new NetworkSession();
    }

    static GameObject map(string path)
    {
        // Paths are relative to the battle map UI, e.g. "Map/Levels/10103" is that stage's node
        // and "BattleInfoPanel/FightBtn" its fight button.
        return GoUtil.child(BattleUIMgr.instance.gameObject, path);
    }

    // The stage's battle info opened from its node on the map (opened as the city gate does).
    void battleInfo(int levelId)
    {
        // A frame passes after GotoDefault so the map's stage nodes are in place before one is
        // clicked.
        BattleUIMgr.GotoDefault();
        EngineLoop.Frame();
        // SendMessage without options requires a receiver and logs an error when no component
        // takes "OnClick", so a node without a listener shows in the output.
        map("Map/Levels/" + levelId).SendMessage("OnClick");
        // The click sends a request for the stage's info; its reply must arrive before the info
        // panel is used.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
    }

    // The stage fought from its battle info: the request sent, the fight as the server's yes
    // started it.
    MOBAControl fight(int levelId, out FightLevelReq sent)
    {
        battleInfo(levelId);
        // This button lives on the panel that battleInfo just opened; fight depends on that order.
        map("BattleInfoPanel/FightBtn").SendMessage("OnClick");
        // Read at once, while the fight request is still the last queued message, before waitFor
        // lets its reply arrive.
        sent = (FightLevelReq)session.queue.pendingMsg.Last.Value.message;
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        // IsType both checks that the server's answer started a MOBAControl and returns it typed
        // for the caller.
        return Assert.IsType<MOBAControl>(PlayerGame.getCurrentGame());
    }

    // Played by the team on its own (the auto-fight switch tapped) to the result the server
    // answered.
    FightLootReq playToEnd(MOBAControl game)
    {
        // One frame first, so the fight UI's Instance exists before its auto-fight switch is
        // clicked.
        EngineLoop.Frame();
        GoUtil.child(AddScriptForFightUINew.Instance.gameObject, "Panel/Autofight").SendMessage("OnClick");
        Assert.True(game.autoFight);
        // Capped at 30 * 300 = 9000 frames so a fight that never ends fails on the assert below
        // instead of hanging the test run.
        for (int frame = 0; !game.isFinish && frame < 30 * 300; frame++)
            EngineLoop.Frame();
        Assert.True(game.isFinish);
        // The end of the fight queues the result report; it is read before waiting, while it is
        // still the last pending message.
        FightLootReq result = (FightLootReq)session.queue.pendingMsg.Last.Value.message;
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        return result;
    }

    [Fact]
    public void AWonFightReportsToTheServerAndTheWinPanelShowsTheLoot()
    {
        FightLevelReq sent;
        MOBAControl game = fight(10101, out sent);
        AddScriptForFightUINew view = UIManager.inst.getView<AddScriptForFightUINew>();
        EngineLoop.Frame();
        // Both panels start hidden; only the end of the fight or the data button may show them.
        Assert.False(view.winPanel.activeSelf);
        Assert.False(view.dataPanel.activeSelf);

        playToEnd(game);
        Assert.True(game.isWin());

        // The level's loot (what a sweep gives: 600 gold, 30 experience and the item it drops), not a first win.
        Assert.True(view.winPanel.activeSelf);
        Assert.False(view.losePanel.activeSelf);
        // "600" and two item slots come from the stage's loot as the server answered it; NoReward
        // and FirstWin staying hidden tell this loot apart from a first-win reward.
        Assert.Equal("600", GoUtil.getComponent<UILabel>(view.winPanel, "Gold").text);
        Assert.Equal(2, GoUtil.child(view.winPanel, "ItemGrid").transform.childCount);
        Assert.False(GoUtil.child(view.winPanel, "NoReward").activeSelf);
        Assert.False(GoUtil.child(view.winPanel, "FirstWin").activeSelf);

        // The data button shows each side's damage.
        GoUtil.child(view.winPanel, "Panel/databutton").SendMessage("OnClick");
        // Two frames so the data panel is shown and filled after its button's click.
        EngineLoop.Run(2);
        Assert.True(view.dataPanel.activeSelf);
        // The hero1 row's "hurt data" label holds the first hero's damage count written as text.
        Assert.Equal(game.getHero(0).getDamageCount().ToString(),
            GoUtil.getComponent<UILabel>(view.dataPanel, "PlayerGrid/hero1/hurt data").text);
    }

    [Fact]
    public void AFightGivenUpShowsTheLosePanelAndItsButtonLeadsHomeWithoutTheFight()
    {
        FightLevelReq sent;
        MOBAControl game = fight(10101, out sent);
        AddScriptForFightUINew view = UIManager.inst.getView<AddScriptForFightUINew>();
        EngineLoop.Frame();
        // The menu opens the operation panel, whose exit gives up the fight; giving up still
        // reports a result to the server, with battleResult 0.
        GoUtil.child(view.fightPanel, "WorldBoss/menu").SendMessage("OnClick");
        GoUtil.child(view.operationPanel, "exit").SendMessage("OnClick");
        FightLootReq result = (FightLootReq)session.queue.pendingMsg.Last.Value.message;
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        Assert.Equal(0, result.battleResult);
        Assert.False(game.isWin());
        Assert.True(view.losePanel.activeSelf);
        Assert.Equal(Text.getText("battleLoseTip"), GoUtil.getComponent<UILabel>(view.losePanel, "LoseTip").text);
        Assert.False(view.winPanel.activeSelf);

        // After the exit and one frame, the main UI is on top again and no stage anchor or logic
        // character remains in the scene.
        GoUtil.child(view.losePanel, "ExitButton").SendMessage("OnClick");
        EngineLoop.Frame();
        Assert.True(UIManager.inst.isMainUITop());
        Assert.Empty(GameObject.FindObjectsOfType<StageAnchor>());
        Assert.Empty(GameObject.FindObjectsOfType<LogicCharacter>());
    }

    /// <summary>
    /// Enumerating a Transform walks its direct children in order; inactive ones are left out, as
    /// UIGrid.ActiveChildren does, so the list is what is shown.
    /// </summary>
    static List<string> shownItems(Transform table)
    {
        List<string> names = new List<string>();
        foreach (Transform item in table)
        {
            if (item.gameObject.activeSelf)
                names.Add(item.name);
        }
        return names;
    }

    [Fact]
    public void TheHeroAtlasListsOwnedHeroesFirstFiltersByClassAndShowsAHerosInfo()
    {
        // The enum value picks the hero tab; twenty frames let the table fill before it is read.
        AtlasUIPanel atlas = UIManager.inst.openView<AtlasUIPanel>((int)AtlasUIEnum.Hero);
        EngineLoop.Run(20);

        // Every hero job of the job table (no monsters or towers), the login's heroes first and unshaded.
        Transform table = atlas.transform.Find("AtlasPanel/Scroll View/Table");
        // Seven rows for seven hero jobs; the "3/7" label below counts the three of them the
        // player owns.
        Assert.Equal(7, table.childCount);
        // Owned heroes come first in the order 2, 4, 1; row 2 (hero 1), the last owned one, is
        // unshaded and row 3, the first not owned, is shaded.
        Assert.Equal(new[] { "2", "4", "1" }, new[] { table.GetChild(0).name, table.GetChild(1).name, table.GetChild(2).name });
        Assert.False(table.GetChild(2).Find("Shadow").gameObject.activeSelf);
        Assert.True(table.GetChild(3).Find("Shadow").gameObject.activeSelf);
        Assert.Equal("3/7", GoUtil.getComponent<UILabel>(atlas.gameObject, "AtlasPanel/CollectedNumLable").text);

        // Class 5 (mages) leaves the mages shown; 0 shows all again.
        GoUtil.child(atlas.gameObject, "AtlasPanel/SwitchBtn/5").SendMessage("OnClick");
        // Filtering hides the other rows rather than removing them, so shownItems is checked here
        // and not childCount.
        Assert.Equal(new List<string> { "2", "8" }, shownItems(table));
        GoUtil.child(atlas.gameObject, "AtlasPanel/SwitchBtn/0").SendMessage("OnClick");
        Assert.Equal(7, shownItems(table).Count);

        // A hero's info: name and class on the left, its four skills (columns 1 to 4) on the right
        // by each skill's icon id (Shield Bash's set to Charge's here), the first one's name shown;
        // a tapped skill shows its own.
        SkillTable.getSkill(101).iconId = 103;
        GoUtil.child(table.gameObject, "1").SendMessage("OnClick");
        // Restored right after the click, once the panel has taken the icon, because the skill
        // table is shared with later tests.
        SkillTable.getSkill(101).iconId = 101;
        GameObject info = AtlasHeroInfoPanel.instance.gameObject;
        Assert.True(info.activeSelf);
        Assert.Equal("Knight", GoUtil.getComponent<UILabel>(info, "LeftPanel/NameLabel").text);
        Assert.Equal("Common_Occupation1", GoUtil.getComponent<UISprite>(info, "LeftPanel/OccupationIcon").spriteName);
        Assert.True(GoUtil.child(info, "RightPanel").activeSelf);
        // Skill 101's icon was set to Charge's, so columns 1 and 2 both show skill_charge while
        // the name label still shows skill 101's own name.
        string[] icons = { "skill_charge", "skill_charge", "skill_whirlwind", "skill_grapple" };
        for (int i = 0; i < icons.Length; i++)
            Assert.Equal(icons[i], GoUtil.getComponent<UISprite>(info, "RightPanel/Skills/Skill" + (i + 1) + "/icon").spriteName);
        Assert.Equal("Shield Bash", GoUtil.getComponent<UILabel>(info, "RightPanel/HeroSkillInfo/SkillNameLabel").text);
        GoUtil.child(info, "RightPanel/Skills/Skill4").SendMessage("OnClick");
        // Tapping column 4 replaces the shown skill name with that skill's.
        Assert.Equal("Grapple", GoUtil.getComponent<UILabel>(info, "RightPanel/HeroSkillInfo/SkillNameLabel").text);

        // Opened again on the equipment, the table holds the equipment alone.
        UIManager.inst.openView<AtlasUIPanel>((int)AtlasUIEnum.Equip);
        // The same table object is refilled for the equipment tab, so the table reference taken
        // earlier still points at the shown rows.
        EngineLoop.Run(5);
        Assert.Equal(new List<string> { "1001", "1002" }, shownItems(table));
    }

    [Fact]
    public void AnEquipmentsDropListHasARowPerLevelWhoseLootHoldsItThatLeadsToTheStage()
    {
        // HostInput takes arguments in the form of command-line options; "--click" is followed by
        // an object path that starts at a root object's name.
        HostInput.apply(new[] { "--click", "MainUI/EquipAtlasBtn" });
        EngineLoop.Run(20);
        // Two clicks in one call: the row of equipment 1001, then the drop button of the info
        // panel that click opened.
        HostInput.apply(new[] { "--click", "AtlasUIPanel/AtlasPanel/Scroll View/Table/1001", "--click", "AtlasUIPanel/EquipInfoPanel/DropButton" });
        EngineLoop.Frame();
        GameObject grid = GoUtil.child(UIManager.inst.getView<EquipDropListUI>().gameObject, "Scroll View/Grid");
        // One row per stage whose loot holds item 1001; 20103 is an elite stage, labelled "Elite
        // 1-3".
        Assert.Equal(new List<string> { "10102", "20103" }, shownItems(grid.transform));
        Assert.Equal("Elite 1-3", GoUtil.getComponent<UILabel>(grid, "20103/Name").text);

        // Clicking a row leads to its stage: the map switches to elite and the stage's info is
        // opened.
        HostInput.apply(new[] { "--click", "EquipDropListUI/Scroll View/Grid/20103" });
        Assert.True(BattleUIMgr.instance.isElite);
        Assert.Equal(20103, BattleUIMgr.instance.infoLevelId);
    }

    // The world boss fight as the main view's button starts it (the boss's info, then the start,
    // from the server), run until the boss's entry into battle has shown its bars.
    WorldBossGame worldBossFight(out WorldBossPanel panel)
    {
        // Set up before the button is clicked; the fight then starts from the server's replies,
        // which run handles between frames.
        Player.getWorldBossManager().registerWorldBossPost();
        HostInput.apply(new[] { "--click", "MainUI/WorldBossBtn" });
        // Two waits in turn: first the game and its panel exist, then the panel's boss health bars
        // are shown.
        run(() => PlayerGame.getCurrentGame() is WorldBossGame && WorldBossPanel.Instance != null);
        panel = WorldBossPanel.Instance;
        GameObject bars = GoUtil.child(panel.gameObject, "WorldBossHp");
        run(() => bars.activeSelf);
        return (WorldBossGame)PlayerGame.getCurrentGame();
    }

    // Frames, with the session's messages between them, until done (at most 3000).
    void run(Func<bool> done)
    {
        // Each pass handles the session's incoming messages, steps a frame and sleeps 1 ms so the
        // server can answer; the cap of 3000 turns a condition that never holds into the failing
        // assert below.
        for (int frame = 0; !done() && frame < 3000; frame++)
        {
            session.update();
            EngineLoop.Frame();
            System.Threading.Thread.Sleep(1);
        }
        Assert.True(done());
    }

    // The part as the server keeps it for every player.
    BossPartInfo serverPart(WorldBossPart part)
    {
        // The returned record is the server's own, so a test's edits change what every client is
        // later given for that part.
        return server.worldBoss.parts.Find(p => p.part == (int)part);
    }

    // The part as this client placed it.
    static LogicUnit bossPart(string id)
    {
        // GameObject.Find returns only active objects, so a part must be looked up while its
        // object is active.
        return GameObject.Find(id).GetComponent<LogicUnit>();
    }

    [Fact]
    public void TheWorldBossButtonPlaysAFightWhoseDamageTheServerKeepsUntilTheBossDiesAndTheResultShowsIt()
    {
        // The boss as the other players left it: its body at a tenth of its health.
        serverPart(WorldBossPart.BODY).health = 2000;
        WorldBossPanel panel;
        WorldBossGame game = worldBossFight(out panel);
        // The 2000 set on the server shows as the client's body health: the client places the boss
        // as the server keeps it.
        Assert.Equal(2000, bossPart("wb_body").getHealth());

        run(() => game.isFinish);
        WorldBossManager manager = Player.getWorldBossManager();
        // The client's damage reached the server, which brought the shared body to 0 and recorded
        // who killed it.
        Assert.Equal(0, serverPart(WorldBossPart.BODY).health);
        Assert.NotNull(manager.getWorldBossPartKillInfo(WorldBossPart.BODY));
        Assert.True(manager.getWorldBossDead());
        Assert.False(GoUtil.child(panel.gameObject, "WorldBossHp").activeSelf);
        // The lower bound of the damage check is the body's 2000 health; the upper bound is the
        // team's damage read afterwards, which a late hit in the same frame can raise above the
        // shown value.
        GameObject result = GoUtil.child(AddScriptForFightUINew.Instance.gameObject, "WorldBossWin");
        // The team's damage when the boss fell: a hit may still land later in that frame.
        Assert.InRange(int.Parse(GoUtil.getComponent<UILabel>(result, "Damage").text), 2000, WorldBossWinBattle.teamDamage());
        HostInput.apply(new[] { "--click", "FightUI_Prefab/WorldBossWin/Panel/closebutton", "--frames", "1" });
        Assert.True(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void ASecondPlayersDamageLowersTheSameBossAndAPartItKillsDiesHereByPush()
    {
        WorldBossPanel panel;
        worldBossFight(out panel);
        // Both parts are fetched before the damage lands, while their objects are active, so the
        // references hold through the run below.
        LogicUnit body = bossPart("wb_body"), left = bossPart("wb_left");

        // Brom, in his own fight, hits the body for 5000 and kills the left arm.
        NetworkSession second = new NetworkSession();
        // The instance points at the second session only for its login and damage; it is put back
        // so the running fight keeps using the first.
        NetworkSession.instance = second;
        Assert.True(second.connect("127.0.0.1", port));
        Assert.True(second.waitFor(NetworkMsg.login("second", (resp, errCode) => { }), 5000));
        WBSendDamageReq hits = new WBSendDamageReq();
        hits.damages.Add(new DamageInfo { part = (int)WorldBossPart.BODY, damage = 5000 });
        hits.damages.Add(new DamageInfo { part = (int)WorldBossPart.LEFT, damage = 4000 });
        Assert.True(second.waitFor(NetworkMsg.worldBossDamage(hits, (resp, errCode) => { }), 5000));
        second.close();
        NetworkSession.instance = session;

        // The check allows for the team's own hits: body health at or below max - 5000. The left
        // arm's death here comes only through the server's push.
        run(() => !left.Alive && body.getHealth() <= body.getMaxHealth() - 5000);
    }

    [Fact]
    public void TheWorldBossBarShowsTheBossHealthOneTierAtATime()
    {
        // A body so big that the team's hits don't show, which doesn't hurt the team: the test
        // sets its health.
        BossPartInfo body = serverPart(WorldBossPart.BODY);
        body.health = 1000000000;
        // Max health is raised with the health so the bar starts full, at 1.
        body.attribs[(int)AttributeEnum.ATTRIB_HPMAX] = body.health;
        body.attribs[(int)AttributeEnum.ATTRIB_ATKP] = 0;
        WorldBossPanel panel;
        worldBossFight(out panel);
        LogicUnit boss = bossPart("wb_body");
        UISlider bar = GoUtil.getComponent<UISlider>(panel.gameObject, "WorldBossHp/Body");
        UILabel tier = GoUtil.getComponent<UILabel>(panel.gameObject, "WorldBossHp/Body/Num");
        Assert.Equal(1f, bar.value);
        // The tier label is the "X" text followed by the number of tiers left, 5 at full health.
        Assert.Equal(Text.getText("X") + 5, tier.text);

        // Five tiers of a fifth each: 90% is half of the top tier; the bar runs down to it.
        int max = boss.getMaxHealth();
        // Worked: max / 10 * 9 is 90% (the integer division drops any remainder first). With five
        // tiers of 20%, the top tier spans 80% to 100%, so the bar shows (90 - 80) / 20 = 0.5.
        boss.setNowHealth(max / 10 * 9);
        EngineLoop.Run(300);
        // The bar moves toward its new value over frames; 300 frames let it arrive, and precision
        // 2 compares to two decimals.
        Assert.Equal(0.5f, bar.value, 2);

        // Into another tier: the old one drains first, the team's next hit draws the new tier (45%
        // is a quarter of the third).
        boss.setNowHealth(max / 100 * 45);
        // Right after the drop the label still shows tier 5, as the old tier drains before the new
        // one is drawn.
        Assert.Equal(Text.getText("X") + 5, tier.text);
        EngineLoop.Run(600);
        Assert.Equal(Text.getText("X") + 3, tier.text);
        // 45% lies in the third tier, 40% to 60%: (45 - 40) / 20 = 0.25, and the label now counts
        // 3.
        Assert.Equal(0.25f, bar.value, 2);
    }

    [Fact]
    public void TheSwitchSetsTheTeamOnTheNextLivingPartAndAKilledPartsPushMovesItOn()
    {
        // The left arm was killed by another player.
        serverPart(WorldBossPart.LEFT).health = 0;
        WorldBossPanel panel;
        WorldBossGame game = worldBossFight(out panel);
        // The server's 0 health for the left arm makes the client place it dead.
        Assert.False(bossPart("wb_left").Alive);
        UISprite head = GoUtil.getComponent<UISprite>(panel.gameObject, "WorldBossHp/BossHead");
        Assert.Equal("WorldBoss_head", head.spriteName);

        // The left arm is passed over for the right, on which the team turns.
        GameObject switchButton = GoUtil.child(panel.gameObject, "WorldBossHp/switchbutton");
        // From the head, the switch passes over the dead left arm and selects the right; the head
        // sprite and the button's label follow the selection.
        switchButton.SendMessage("OnClick");
        Assert.Equal("WorldBoss_right", head.spriteName);
        Assert.Equal(Text.getText("WorldBossrSwitchPartRight"), GoUtil.getComponent<UILabel>(switchButton, "Label").text);
        LogicUnit right = bossPart("wb_right");
        // A frame lets the team take the new target before the first hero's target is compared.
        EngineLoop.Frame();
        Assert.Same(right, ((LogicCharacter)game.getHero(0)).getTarget());

        // Its death comes back from the server and the selection goes on to the body.
        run(() => Player.getWorldBossManager().getWorldBossPartKillInfo(WorldBossPart.RIGHT) != null);
        // Once the kill info for the right arm is back, the selection has moved on to the body,
        // shown by the head sprite.
        Assert.False(right.Alive);
        Assert.Equal("WorldBoss_head", head.spriteName);
    }

    [Fact]
    public void AFallenTeamRisesForDiamondsOrWhenTheCountdownEndsAndFightsOn()
    {
        serverPart(WorldBossPart.BODY).attribs[(int)AttributeEnum.ATTRIB_ATKP] = 10000;
        WorldBossPanel panel;
        WorldBossGame game = worldBossFight(out panel);
        GameObject revive = GoUtil.child(panel.gameObject, "WorldBoss/LeftTime");
        run(() => revive.activeSelf);
        Assert.Equal(0, game.getHero(0).getHealth());
        // The first revive costs 10 diamonds, shown on the button.
        Assert.Equal("10", GoUtil.getComponent<UILabel>(revive, "resurgence/num").text);

        int diamonds = Player.getPlayBaseInfo().diamond;
        GoUtil.child(revive, "resurgence").SendMessage("OnClick");
        run(() => !revive.activeSelf);
        Assert.Equal(diamonds - 10, Player.getPlayBaseInfo().diamond);
        // After one paid revive the next one costs 20.
        Assert.Equal(20, Player.getWorldBossManager().reviveCost);
        Assert.True(game.getHero(0).Alive);
        Assert.Equal(game.getHero(0).getMaxHealth(), game.getHero(0).getHealth());

        // Fallen again, it rises for nothing once the countdown has run out; the fight goes on.
        run(() => revive.activeSelf);
        // This time no click is sent: the team rises when the countdown ends, so the diamonds stay
        // at diamonds - 10.
        run(() => !revive.activeSelf);
        Assert.True(game.getHero(0).Alive);
        Assert.Equal(diamonds - 10, Player.getPlayBaseInfo().diamond);
        Assert.False(game.isFinish);
    }

    [Fact]
    public void TheExploreRowsShowEachMapLockedGoingOrDoneAsTheServerHasThem()
    {
        // Explore data is fetched and answered before the screen opens, so the rows show the
        // server's state.
        Assert.True(session.waitFor(Player.getExploreManager().tryGetExploreData(), 5000));
        HostInput.apply(new[] { "--click", "MainUI/ExploreBtn" });
        EngineLoop.Frame();
        GameObject grid = GoUtil.child(UIManager.inst.getView<ExploreUIManager>().gameObject, "Scroll View/Grid");

        // Old Forest (map 1, reached): its stars, and its expedition is done.
        GameObject forest = GoUtil.child(grid, "1");
        int stars = Player.getPVEManager().getMapStars(LevelTypeEnum.IZonesLevelNormal, 1);
        // Map 1's label is the "ExploreOdds" text followed by its stars out of 18.
        Assert.Equal(Text.getText("ExploreOdds") + stars + "/18", GoUtil.getComponent<UILabel>(forest, "odds").text);
        Assert.False(GoUtil.child(forest, "Unlock").activeSelf);
        Assert.Equal(Text.getText("ExploreEnd"), GoUtil.getComponent<UILabel>(forest, "going").text);
        Assert.True(GoUtil.child(forest, "Select").activeSelf);

        // Misty Marsh (map 2): past the campaign's reach, locked, nothing sent.
        GameObject marsh = GoUtil.child(grid, "2");
        Assert.True(GoUtil.child(marsh, "Unlock").activeSelf);
        Assert.False(GoUtil.child(marsh, "going").activeSelf);

        // The Rift (special, id 100 and up): no stars; its expedition is going, which hides what
        // entering costs.
        GameObject rift = GoUtil.child(grid, "101");
        // Id 101 is at or above 100, so its row is flagged special and shows no stars.
        Assert.True(rift.GetComponent<ExploreEnterInfo>().bSpecial);
        Assert.Equal("", GoUtil.getComponent<UILabel>(rift, "odds").text);
        Assert.Equal(Text.getText("ExploreIng"), GoUtil.getComponent<UILabel>(rift, "going").text);
        Assert.False(GoUtil.child(rift, "item").activeSelf);
    }

    [Fact]
    public void ASpecialExploreMapsRowWithNoExpeditionShowsWhatEnteringCosts()
    {
        // Loaded as Object, Resources.Load gives a TextAsset for a file found at that path under
        // Resources and otherwise a placeholder GameObject; the cast expects the placeholder,
        // whose children are made when first asked for.
        ExploreEnterInfo row = ((GameObject)GameObject.Instantiate(Resources.Load("UI/Explore/ExploreEnter"))).AddComponent<ExploreEnterInfo>();
        // false: no expedition going, so the entry cost item shows "30" while going and Select
        // stay hidden.
        row.UpdateUI(ExploreConfig.getExploreInfo(101), false, 1);
        Assert.True(GoUtil.child(row.gameObject, "item").activeSelf);
        Assert.Equal("30", GoUtil.getComponent<UILabel>(row.gameObject, "item/Label").text);
        Assert.False(GoUtil.child(row.gameObject, "going").activeSelf);
        Assert.False(GoUtil.child(row.gameObject, "Select").activeSelf);
    }

    [Fact]
    public void ThePlunderRecordsOpenOnTheRaidsOnThePlayerPutOutTheirDotAndClose()
    {
        // A raid not seen yet, as the server tells at the login.
        Player.getPlunderManager().RecordHint = true;
        HostInput.apply(new[] { "--click", "MainUI/PlunderBtn" });
        PlunderUIManager plunder = UIManager.inst.getView<PlunderUIManager>();
        // The red dot shows because RecordHint was set before the screen opened.
        Assert.True(GoUtil.child(plunder.gameObject, "RecordHint").activeSelf);

        HostInput.apply(new[] { "--click", "PlunderUIManager/RecordBtn" });
        // The records button sends a request; its reply fills the grid with two rows.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        GameObject window = GoUtil.child(plunder.gameObject, "PlunderRecord");
        Transform grid = window.transform.Find("Scroll View/Grid");
        Assert.Equal(2, grid.childCount);
        GameObject lost = grid.GetChild(0).gameObject;
        Assert.Equal("Kest", GoUtil.getComponent<UILabel>(lost, "NameSprite/name").text);
        // The first row is a raid the player lost: the lose sprite and the loss text in its item,
        // which the second row keeps hidden.
        Assert.Equal("pvp_lose", GoUtil.getComponent<UISprite>(lost, "WinSprite").spriteName);
        Assert.True(GoUtil.child(lost, "item").activeSelf);
        Assert.Equal(Text.getText("plunderLose"), GoUtil.getComponent<UILabel>(lost, "item/Label").text);
        Assert.False(GoUtil.child(grid.GetChild(1).gameObject, "item").activeSelf);
        Assert.False(GoUtil.child(lost, "WatchButton").activeSelf);

        // Seen: the red dot goes; the close button shrinks the window away.
        Assert.False(Player.getPlunderManager().RecordHint);
        Assert.False(GoUtil.child(plunder.gameObject, "RecordHint").activeSelf);
        HostInput.apply(new[] { "--click", "PlunderUIManager/PlunderRecord/CloseBtn" });
        // Ten frames let the close button's shrink finish, after which the window is inactive.
        EngineLoop.Run(10);
        Assert.False(window.activeSelf);

        // Opened again, the new rows take the places of the old ones.
        Vector3 second = grid.GetChild(1).localPosition;
        HostInput.apply(new[] { "--click", "PlunderUIManager/RecordBtn" });
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        EngineLoop.Frame();
        Assert.Equal(2, grid.childCount);
        // The new rows are laid out by index among the active children, so row 1 lands where the
        // old row 1 was; childCount 2 shows the old rows were taken out.
        Assert.Equal(second, grid.GetChild(1).localPosition);
    }

    [Fact]
    public void KofOpensOnTheSavedTeamsWithACardPerHeroThatPicksIntoTheLowestFreeSlotUntilTheTeamIsFull()
    {
        // Four heroes, UIDs "k1" to "k4", so the choose panel has a card for each job 1 to 4.
        foreach (int jobId in new[] { 3, 1, 2, 4 })
        {
            HeroDataProto hero = new HeroDataProto();
            hero.UID = "k" + jobId;
            hero.jobId = jobId;
            hero.level = 10;
            Player.getHeroTable().addHero(hero);
        }
        HostInput.apply(new[] { "--click", "MainUI/KofBtn" });
        EngineLoop.Frame();
        GameObject panel = GoUtil.child(UIManager.inst.getView<KofUIManager>().gameObject, "ChooseHero");
        // Cards are keyed by their name parsed as a job id; the SortedSet makes the check below
        // independent of card order.
        Dictionary<int, GameObject> cards = new Dictionary<int, GameObject>();
        foreach (Transform card in panel.transform.Find("Scroll View/Grid"))
            cards[int.Parse(card.name)] = card.gameObject;
        Assert.Equal(new[] { 1, 2, 3, 4 }, new SortedSet<int>(cards.Keys));

        // The attack team as last saved: the archer (3) in slot 2, slots 1 and 3 free; the
        // defence team is full.
        Assert.True(GoUtil.child(cards[3], "Choosed").activeSelf);
        Assert.False(GoUtil.child(cards[1], "Choosed").activeSelf);
        Assert.Equal("3", GoUtil.child(panel, "Model2").transform.GetChild(0).name);
        KofChooseheroCtr choose = panel.GetComponent<KofChooseheroCtr>();
        Assert.True(choose.CheckIfChooseInfoFull(1));

        // Lowest free slot: slot 2 holds the archer, so hero 1 takes slot 1 and hero 2 slot 3,
        // which fills the team.
        cards[1].SendMessage("OnClick");
        cards[2].SendMessage("OnClick");
        Assert.Equal(1, choose.getCurChoosedIndex(0, 1));
        Assert.Equal(3, choose.getCurChoosedIndex(0, 2));
        Assert.Equal("1", GoUtil.child(panel, "Model1").transform.GetChild(0).name);

        // Full: a fourth pick is refused with a tip; taking the archer out frees slot 2 for it.
        cards[4].SendMessage("OnClick");
        // The fourth pick is refused: the card stays unpicked and the tip shows; the tip text is
        // compared exactly as it stands.
        Assert.False(cards[4].GetComponent<KofHeroItemCtr>().curHeroIsChoiced);
        Assert.Equal("队伍已满", tip());
        cards[3].SendMessage("OnClick");
        // Removing the archer frees slot 2, the lowest free one, which hero 4 then takes.
        cards[4].SendMessage("OnClick");
        Assert.Equal(2, choose.getCurChoosedIndex(0, 4));
        // The archer, taken out, no longer counts as chosen in team 0.
        Assert.False(UIManager.inst.getView<KofUIManager>().JudgeHeroChoice(0, 3));
    }

    static TaskControl taskRow(TaskUIManager list, int id, int groupId, int state, int condx)
    {
        // The row object is found in the list's grid by name and given a TaskControl with
        // hand-built task data; adding it to currentTasks makes the list treat it as one of its
        // rows.
        GameObject row = GoUtil.child(list.gameObject, "List/Scroll View/Grid/task" + id);
        TaskControl task = row.AddComponent<TaskControl>();
        task.curTaskInfo = new TaskInfo();
        task.curTaskInfo.id = id;
        task.curTaskInfo.groupId = groupId;
        task.curTaskInfo.state = state;
        task.curTaskInfo.taskCompleteType = TaskCompleteType.Common;
        task.curTaskInfo.condx = condx;
        list.currentTasks.Add(row);
        return task;
    }

    [Fact]
    public void ATaskRowClaimsADoneTaskAndItsGoButtonLeadsToAnUnfinishedTasksPlace()
    {
        TaskUIManager list = UIManager.inst.openView<TaskUIManager>();
        // CanDraw makes 1001 claimable; 1002 is unfinished, with condition 8.
        TaskControl done = taskRow(list, 1001, 1, (int)TaskState.CanDraw, 0);
        TaskControl open = taskRow(list, 1002, 2, (int)TaskState.Unfinish, 8);
        EngineLoop.Frame();

        int gold = Player.getPlayBaseInfo().gold;
        done.gameObject.SendMessage("OnClick");
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        // The claim's reply adds 5000 gold, and the claimed row index is back at 0.
        Assert.Equal(gold + 5000, Player.getPlayBaseInfo().gold);
        Assert.Equal(0, list.taskCompCurObjIndex);

        // Not done: the row only tips; its go button opens the normal campaign maps (condition 8).
        open.gameObject.SendMessage("OnClick");
        Assert.Equal(Text.getText("taskNotCompleted"), tip());
        // Condition 8 leads to the normal map: not elite, map active, and the main UI no longer on
        // top.
        open.goBtn.SendMessage("OnClick");
        Assert.False(BattleUIMgr.instance.isElite);
        Assert.True(BattleUIMgr.instance.gameObject.activeSelf);
        Assert.False(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void TappingACityBuildingOpensItsScreenOrTipsThatItIsNotOpen()
    {
        // The city is created and stepped one frame before its touch handler is used.
        CityManager.create();
        EngineLoop.Frame();
        CityTouch touch = CityManager.Instance.cityTouch;

        // A finger down on one building and up on another is no tap.
        touch.fingerDownDetector.Raise(Vector2.zero, GameObject.Find("City/Gate"));
        // Down on the gate and up on the tower are different objects, so nothing opens and the
        // main UI stays on top.
        touch.fingerUpDetector.Raise(Vector2.zero, GameObject.Find("City/GodsTower"));
        Assert.True(UIManager.inst.isMainUITop());

        // A tap on a building that isn't open only tips; a tap on the gate below opens the battle
        // map.
        HostInput.apply(new[] { "--tap", "City/GodsTower" });
        Assert.Equal(Text.getText("commonUnOpened"), tip());
        Assert.True(UIManager.inst.isMainUITop());

        HostInput.apply(new[] { "--tap", "City/Gate" });
        Assert.True(BattleUIMgr.instance.gameObject.activeSelf);
        Assert.False(UIManager.inst.isMainUITop());
    }

    [Fact]
    public void AMainViewButtonClickedThroughTheHostOpensItsScreenWhoseCloseLeadsBack()
    {
        // Task data is answered before the click so the task list has its rows to show.
        Player.getTaskManager().tryGetTaskData();
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        HostInput.apply(new[] { "--click", "MainUI/TaskBtn", "--frames", "1" });
        Assert.False(UIManager.inst.isMainUITop());
        // screen() lists shown labels by path followed by their text in quotes; the check finds
        // task 1002's name label.
        Assert.Contains("TaskUIManager/List/Scroll View/Grid/task1002/Name  \"Daily Summon\"", HostInput.screen());

        HostInput.apply(new[] { "--click", "TaskUIManager/CloseBtn", "--frames", "1" });
        Assert.True(UIManager.inst.isMainUITop());
        Assert.DoesNotContain("TaskUIManager", HostInput.screen());
    }

    static SummonItemInfo drop(int dropType, int itemId, int count)
    {
        // One entry of a summon result: its drop kind, item id and count.
        SummonItemInfo item = new SummonItemInfo();
        item.dropType = dropType;
        item.itemId = itemId;
        item.count = count;
        return item;
    }

    [Fact]
    public void ASummonsResultRevealsTheThingsOneByOneAndShowsADetailWhilePressed()
    {
        // A city object with a CityManager is made directly here, without CityManager.create.
        new GameObject("city").AddComponent<CityManager>();
        SummonResult result = UIManager.inst.openView<SummonData>().result;
        SummonManager manager = Player.getSummonManager();
        manager.SummonItemList = new List<SummonItemInfo> { drop(DropType.equip, 1001, 1), drop(DropType.equip, 1002, 2) };
        // summonChanged starts the result screen's reveal of the two items set just above.
        manager.summonChanged();
        GameObject ok = GoUtil.child(result.gameObject, "OK");
        Assert.False(ok.activeSelf);

        // The effect, then one slot every 0.3 s; at the end the buttons and a new ask for the
        // summon kinds.
        EngineLoop.Run(150);
        // After 150 frames both slots are revealed, named "0" and "1" by their place in the list.
        Transform grid = result.transform.Find("TenGrid");
        Assert.Equal(2, grid.childCount);
        Assert.Equal("Iron Sword", GoUtil.getComponent<UILabel>(grid.Find("0").gameObject, "Name").text);
        Assert.Equal("2", GoUtil.getComponent<UILabel>(grid.Find("1").gameObject, "Count").text);
        Assert.True(ok.activeSelf);
        Assert.Equal(SummonDesc.getInstance().OK, GoUtil.getComponent<UILabel>(ok, "Label").text);
        // The end of the reveal queues a new ask for the summon kinds; its reply is awaited here.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));

        GameObject detail = grid.Find("1").Find("CommonShowPanel(Clone)").gameObject;
        Assert.False(detail.activeSelf);
        // OnPress(true) shows the detail panel cloned into the slot; OnPress(false) hides it
        // again.
        grid.Find("1").gameObject.SendMessage("OnPress", true);
        Assert.True(detail.activeSelf);
        // Only the label text after its first eight characters is compared, which holds the item's
        // name.
        Assert.Equal("Iron Helmet", GoUtil.getComponent<UILabel>(detail, "NameLabel").text.Substring(8));
        grid.Find("1").gameObject.SendMessage("OnPress", false);
        Assert.False(detail.activeSelf);
    }

    [Fact]
    public void ASummonedHerosPanelGivesWayToTheRestOfTheRevealOnItsOK()
    {
        CityManager.create();
        EngineLoop.Frame();
        Assert.True(session.waitFor(Player.getSummonManager().GetSummonData(), 5000));
        // A tap and a click in one call: the summon building opens its screen, then the diamond
        // summon is sent.
        HostInput.apply(new[] { "--tap", "City/Summon", "--click", "SummonData/DiamondPanel/SummonBtn" });
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        SummonData summon = UIManager.inst.getView<SummonData>();
        GameObject ok = GoUtil.child(summon.result.gameObject, "OK");

        // The drawn hero pauses the reveal on its own panel.
        EngineLoop.Run(120);
        GameObject heroPanel = GoUtil.child(summon.gameObject, "HeroPanel");
        Assert.True(heroPanel.activeSelf);
        Assert.False(summon.result.gameObject.activeSelf);
        Assert.Equal("Swordsman", GoUtil.getComponent<UILabel>(heroPanel, "Name").text);

        // OK on the hero panel resumes the reveal; 30 frames later the panel is gone and the
        // result's OK button shows.
        HostInput.apply(new[] { "--click", "SummonData/HeroPanel/OK" });
        EngineLoop.Run(30);
        Assert.False(heroPanel.activeSelf);
        Assert.True(ok.activeSelf);
        HostInput.apply(new[] { "--click", "SummonData/Result/OK" });
        Assert.False(summon.result.gameObject.activeSelf);
    }

    static string tip()
    {
        // The text of the common tip view's TipLabel; callers compare it with the text table entry
        // they expect.
        return UIManager.inst.getView<CommonTipView>().transform.Find("TipLabel").GetComponent<UILabel>().text;
    }

    [Fact]
    public void TheServerRefusesAFightForAStageNotReachedAndTheRefusalIsTipped()
    {
        // Jumps straight to the info of stage 10105, beyond the reach of a campaign cleared up to
        // 10103.
        BattleUIMgr.GotoLevelIdAndTipOn(10105);
        GoUtil.child(BattleUIMgr.instance.gameObject, "BattleInfoPanel/FightBtn").SendMessage("OnClick");
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));

        // The refusal starts no game; the stamina read afterwards and the tip both come from the
        // refusal's handling.
        Assert.Null(PlayerGame.getCurrentGame());
        Assert.Equal(96, Player.getPlayBaseInfo().staminaPoint);
        Assert.Equal(Text.getText("levelUnOpen"), tip());
    }

    static LevelStateEnum state(int levelId)
    {
        // A stage's state as its map node's BigLevelItem holds it.
        return map("Map/Levels/" + levelId).GetComponent<BigLevelItem>().LevelState;
    }

    [Fact]
    public void TheMapShowsTheCurrentMapsStagesAndTipsWhyAStageCannotBeFoughtYet()
    {
        // Cleared up to 10103: 10104 is next, 10105 not reached; elite stages follow the normal ones.
        BattleUIMgr.GotoDefault();
        EngineLoop.Frame();
        Assert.Equal(6, map("Map/Levels").transform.childCount);
        Assert.Equal(LevelStateEnum.Passed, state(10103));
        Assert.Equal(LevelStateEnum.OnTip, state(10104));
        Assert.Equal(LevelStateEnum.Locked, state(10105));
        // Stage 10101's node sits at this local position on the map.
        Assert.Equal(new Vector3(-300, -100, -10), map("Map/Levels/10101").transform.localPosition);
        // Star children 0 and 1 are active and child 2 hidden: 10103 shows two stars.
        Assert.True(map("Map/Levels/10103/starGrid").transform.GetChild(1).gameObject.activeSelf);
        Assert.False(map("Map/Levels/10103/starGrid").transform.GetChild(2).gameObject.activeSelf);
        Assert.Equal("2/18", map("StarChest/Stars").GetComponent<UILabel>().text);

        map("Map/Levels/10105").SendMessage("OnClick");
        // A stage not reached gives the CannotForward tip and leaves the battle info closed.
        Assert.Equal(Text.getText("CannotForward"), tip());
        Assert.False(map("BattleInfoPanel").activeSelf);

        map("EliteBtn").SendMessage("OnClick");
        EngineLoop.Frame();
        Assert.True(BattleUIMgr.instance.isElite);
        Assert.Equal(LevelStateEnum.OnTip, state(20103));
        map("Map/Levels/20106").SendMessage("OnClick");
        // Elite 20106 gives a different tip from the normal map's; 20103, next in the elite line,
        // opens its info.
        Assert.Equal(Text.getText("CorrespondingLevel"), tip());
        map("Map/Levels/20103").SendMessage("OnClick");
        Assert.Equal(20103, BattleUIMgr.instance.infoLevelId);
    }

    static int shownStars(string node)
    {
        // GetChildList returns only active children, so the count is the number of stars shown.
        return map(node + "/starGrid").GetComponent<UIGrid>().GetChildList().Count;
    }

    [Fact]
    public void TheNextStageIsWonFromTheMapWithItsStarsAndTheStagesAfterItPlayInTurnUpToTheMapsChest()
    {
        FightLevelReq sent;
        MOBAControl game = fight(10104, out sent);
        // The request carries the three team hero UIDs.
        Assert.Equal(new List<string> { "10001-1", "10001-2", "10001-3" }, sent.teamHeros);
        // The battle camera on the team's leader.
        EngineLoop.Frame();
        Vector3 leader = game.getTeamLeader().getTransform().position;
        // The camera sits at the leader plus (0, 10, -12), within 0.01.
        Assert.True((Camera.main.transform.position - (leader + new Vector3(0, 10, -12))).magnitude < 0.01f);

        // Won in time with every hero alive: three stars and the time go to the server.
        FightLootReq result = playToEnd(game);
        // battleResult 3 is three stars: won in time with every hero alive.
        Assert.Equal(3, result.battleResult);
        Assert.Equal(game.battleTimeUsed(), result.battleTime);
        Assert.True(result.battleTime > 0);

        // Back on the map the stage shows its stars and the next one is open; the fight is gone.
        AddScriptForFightUINew view = AddScriptForFightUINew.Instance;
        GoUtil.child(view.winPanel, "Panel/closebutton").SendMessage("OnClick");
        EngineLoop.Frame();
        // == is used rather than Assert.Null: a destroyed object compares equal to null though the
        // reference still exists.
        Assert.True(view == null);
        Assert.Empty(GameObject.FindObjectsOfType<LogicCharacter>());
        Assert.Equal(10104, Player.getPVEManager().finalNormalLevel);
        Assert.Equal(LevelStateEnum.Passed, state(10104));
        Assert.Equal(3, shownStars("Map/Levels/10104"));
        Assert.Equal(LevelStateEnum.OnTip, state(10105));

        // The stages after it play in turn; 10103 won again with three stars fills the chest's six.
        foreach (int levelId in new[] { 10105, 10106, 10103 })
        {
            // Each stage is fought from its map node, played on auto-fight, and its win panel
            // closed before the next.
            Assert.Equal(3, playToEnd(fight(levelId, out sent)).battleResult);
            GoUtil.child(AddScriptForFightUINew.Instance.winPanel, "Panel/closebutton").SendMessage("OnClick");
            EngineLoop.Frame();
        }
        Assert.Equal("6/18", map("StarChest/Stars").GetComponent<UILabel>().text);
        int diamonds = Player.getPlayBaseInfo().diamond;
        map("StarChest/6").SendMessage("OnClick");
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        // The chest at six stars gives 20 diamonds and then shows its Taken mark.
        Assert.Equal(diamonds + 20, Player.getPlayBaseInfo().diamond);
        Assert.True(map("StarChest/6/Taken").activeSelf);

        // The server kept the progress and the stars.
        Player.getPVEManager().tryGetPVEData();
        // Fetched again from the server, the progress reaches 10106 and 10103 keeps its three
        // stars.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        Assert.Equal(10106, Player.getPVEManager().finalNormalLevel);
        Assert.Equal(3, Player.getPVEManager().getLevelInfo(10103).star);
    }

    [Fact]
    public void AStagesBattleInfoShowsItsLevelSweepsItWithThreeStarsAndFightsWithTheChosenHelperOrTipsWhyNot()
    {
        battleInfo(10103);
        Assert.Equal("Forest Road", map("BattleInfoPanel/Name").GetComponent<UILabel>().text);
        Assert.Equal("6", map("BattleInfoPanel/Stamina").GetComponent<UILabel>().text);
        Assert.True(map("BattleInfoPanel/Stars/2").activeSelf);
        Assert.False(map("BattleInfoPanel/Stars/3").activeSelf);
        // 10103 has two stars, so its sweep is refused with a tip.
        map("BattleInfoPanel/SweepBtn").SendMessage("OnClick");
        Assert.Equal(Text.getText("sweepNeedThreeStars"), tip());

        // 10101 has three: a sweep takes its stamina and shows its loot.
        map("Map/Levels/10101").SendMessage("OnClick");
        int stamina = Player.getPlayBaseInfo().staminaPoint;
        map("BattleInfoPanel/SweepBtn").SendMessage("OnClick");
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        // A sweep takes the 6 stamina the panel showed for the stage.
        Assert.Equal(stamina - 6, Player.getPlayBaseInfo().staminaPoint);
        Assert.Equal("600", map("BattleInfoPanel/SweepResult/Gold").GetComponent<UILabel>().text);

        // The helper chosen from those the server offers fights along with the team.
        Assert.Equal(2, map("BattleInfoPanel/Helpers").transform.childCount);
        map("BattleInfoPanel/Helpers/Corin").SendMessage("OnClick");
        Assert.Equal("Corin", map("BattleInfoPanel/Helper").GetComponent<UILabel>().text);
        map("BattleInfoPanel/FightBtn").SendMessage("OnClick");
        FightLevelReq sent = (FightLevelReq)session.queue.pendingMsg.Last.Value.message;
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        Assert.Equal(new List<string> { "10001-1", "10001-2", "10001-3" }, sent.teamHeros);
        Assert.Equal("Corin", sent.helperId);
        Assert.Equal("4", sent.helperHeroUId);
        // Index 3: the three team heroes fill 0 to 2, so the helper comes fourth.
        ICharacter helper = (ICharacter)PlayerGame.getCurrentGame().getHero(3);
        Assert.Equal(BattleHeroEnum.HelperHero, helper.BattleHeroType);
        Assert.Equal(4, helper.getHeroData().getJobId());

        // Out of stamina: the fight is refused with why.
        Player.getPVEManager().tryGetSweepData(10101, Player.getPlayBaseInfo().staminaPoint / 6);
        // Worked: with stamina S, S / 6 sweeps of 6 each leave S % 6, which is below the stage's
        // 6, so the fight below is refused; e.g. S = 40 gives 6 sweeps and 4 left.
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        map("BattleInfoPanel/FightBtn").SendMessage("OnClick");
        Assert.True(session.waitFor(session.queue.pendingMsg.Last.Value, 5000));
        Assert.Equal(Text.getText("LackStamina"), tip());
    }
}
