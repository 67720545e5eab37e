/*
 * Builds the fight screen's behaviour when the view opens and, when the current game reports
 * completion, shows the result screen that fits the level type. AddScript attaches components to
 * named children of the prefab and keeps the win, lose and data panels hidden. Start subscribes to
 * the current game's event bus and rage listener, and OnDisable removes both subscriptions. On
 * GameComplete, completeGame usually calls a PlayerGame completion method. Its callback then reads
 * isWin() and either creates a win UI or shows the lose panel prepared in AddScript.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Zaldara;

public class AddScriptForFightUINew : UIViewBase
{
    /// <summary>
    /// Same object as the "Panel" child switched on in AddScript; hidden for Prologue levels.
    /// </summary>
    public GameObject fightPanel;
    public GameObject nextLevel;
    /// <summary>
    /// Holds the WinPanelNew that the generic completion callback and the offline path fetch with
    /// GetComponent.
    /// </summary>
    public GameObject winPanel;
    /// <summary>
    /// Holds the LosePanelNew that every lose branch fetches, so AddScript must run before any
    /// completion callback.
    /// </summary>
    public GameObject losePanel;
    public GameObject operationPanel;
    public GameObject dataPanel;
    public GameObject healthBarsGo;
	public GameObject chatPopGo;
    /// <summary>
    /// The FightPanelNew attached to fightPanel in AddScript.
    /// </summary>
    public FightPanelNew currentPanel;

    /// <summary>
    /// Shown only when the current level type appears in the BattleConfig.FightShowChatUI list.
    /// </summary>
    private GameObject chatUIPanel;

    public override string bgSpriteName
    {
        get { return "translate"; }
    }

    //在退出游戏界面时destory
    public override bool alwaysDestory
    {
        get { return true; }
    }

    /// <summary>
    /// Assigned in Start to the most recently started instance; nothing in this file clears it.
    /// </summary>
    public static AddScriptForFightUINew Instance
    {
        get;
        set;
    }

    void Awake()
    {
    }

    void Start()
    {
        Instance = this;
        // Subscribes against PlayerGame.getCurrentGame(), so a current game must exist by the time
        // Start runs.
        registEvent();
    }

    void OnDisable()
    {
        // Removes both listeners, so a disabled screen no longer reacts to GameComplete or rage
        // changes.
        unRegistEvent();
    }

    // Leaving the fight screen leaves the fight.
    void OnDestroy()
    {
        PlayerGame.leaveLevel();
    }

    /// <summary>
    /// All components are attached in one pass, then one frame is yielded.
    /// </summary>
    public override IEnumerator OnViewOpen(params object[] paramList)
    {
        AddScript();
        yield return null;
    }

    void AddScript()
    {
        // Paths given to root are resolved relative to this view's GameObject.
        UIUtil root = new UIUtil(gameObject);
        
        // The main panel is switched on before components are attached under it.
        root.setActive("Panel", true);

        root.addComponent<menuNew>("Panel/WorldBoss/menu");
        // Each of the four leader slots gets its own LeaderFightUINew instance.
        root.addComponent<LeaderFightUINew>("Panel/leader1");
        root.addComponent<LeaderFightUINew>("Panel/leader2");
        root.addComponent<LeaderFightUINew>("Panel/leader3");
        root.addComponent<LeaderFightUINew>("Panel/leader4");

        // Each of the four skill slots gets its own HeroFightUINew instance.
        root.addComponent<HeroFightUINew>("Panel/Skill1");
        root.addComponent<HeroFightUINew>("Panel/Skill2");
        root.addComponent<HeroFightUINew>("Panel/Skill3");
        root.addComponent<HeroFightUINew>("Panel/Skill4");

        root.addComponent<AutoFightNew>("Panel/Autofight");
		root.addComponent<AutoSkill>("Panel/AutoSkill");
		root.addComponent<TeamMode>("Panel/teamMode");

        // completeGame depends on WinPanelNew being attached here; without it the win branch would
        // fetch no component.
        winPanel = root.getGameObject("Win Panel");
        winPanel.AddComponent<WinPanelNew>();
        root.addComponent<WinUINew>("Win Panel/Panel/databutton");
        
        losePanel = root.getGameObject("Lose Panel");
        losePanel.AddComponent<LosePanelNew>();
        // Six lose-screen buttons share the LoseUINew behaviour.
        root.addComponent<LoseUINew>("Lose Panel/DataButton");
        root.addComponent<LoseUINew>("Lose Panel/Closebutton");
        root.addComponent<LoseUINew>("Lose Panel/ExitButton");
        root.addComponent<LoseUINew>("Lose Panel/HeroUp");
        root.addComponent<LoseUINew>("Lose Panel/SkillUp");
        root.addComponent<LoseUINew>("Lose Panel/EquipUp");

        dataPanel = root.getGameObject("Data Panel");
        dataPanel.AddComponent<DataPanelNew>();
        dataPanel.transform.FindChild("closebutton").gameObject.AddComponent<DataUINew>();
        // Hidden, as the prefab holds them, until the fight ends.
        winPanel.SetActive(false);
        losePanel.SetActive(false);
        dataPanel.SetActive(false);
        
        // fightPanel is set only after the result panels are hidden; nextlevel is looked up
        // beneath it.
        fightPanel = root.getGameObject("Panel");
        currentPanel = fightPanel.AddComponent<FightPanelNew>();
        nextLevel = fightPanel.transform.FindChild("nextlevel").gameObject;
        nextLevel.AddComponent<NextStageNew>();

        operationPanel = root.getGameObject("operation");
        // The operation buttons are refreshed as soon as their component is attached.
        operationPanel.AddComponent<OperationButtonNew>().UpdateUI();

        // In Prologue levels the whole main panel is hidden, including leader and skill slots and
        // the auto buttons.
        if (PlayerGame.getCurrentLevelType() == LevelTypeEnum.Prologue)
        {
            fightPanel.SetActive(false);
        }

        healthBarsGo = transform.FindChild("HealthBarsGo").gameObject;
		// Health bars follow the stored display setting.
		healthBarsGo.SetActive (LocalStorage.BloodShow);
		chatPopGo = transform.FindChild ("ChatPopGo").gameObject;

        chatUIPanel = root.getGameObject("ChatUIPanel");
        chatUIPanel.AddComponent<FightUIShowChat>();
        // The chat panel starts hidden; the loop below may show it again.
        chatUIPanel.SetActive(false);

        bool isShowTalk = false;
        List<int> levelList = new List<int>();
        // Parses the configured level-type values into levelList. For example, if the list parses
        // as 3 and 7 and the current type casts to 7, the chat panel is shown.
        FormulaTable.scanListIntValue(BattleConfig.FightShowChatUI, levelList);
        foreach(var level in levelList)
        {
            if (level == (int)PlayerGame.getCurrentLevelType())
            {
                chatUIPanel.SetActive(true);
                isShowTalk = true;
            }
        }

        // Chat push is opened once after the scan, however many entries matched.
        if (isShowTalk)
        {
            Player.getPlayBaseInfo().openChatPush(true);
        }
    }

    void Update()
    {
    }

    void onGameComplete()
    {
        Log.trace("c", "<color=yellow>FightUI Try To completeGame</color>");
        completeGame();
    }

    void completeGame()
    {
        // A level id of 0 skips every server completion call; offlineCompleteGame reads only the
        // local win state.
        if (PlayerGame.getCurrentLevelId() == 0)
        {
            offlineCompleteGame();
            return;
        }

        LevelTypeEnum type = PlayerGame.getCurrentLevelType();

        // World boss levels make no completion call here and show the WorldBossWin UI whatever the
        // outcome.
        if (type == LevelTypeEnum.WorldBoss)
        {
            GameObject selfObj = PlayerGame.createUI(EffectTable.UI_WorldBossWin, "WorldBossWin");

            if (selfObj != null)
            {
                WorldBossWinBattle win = selfObj.AddComponent<WorldBossWinBattle>();
                win.UpdateUI();
            }
        }
        else if (type == LevelTypeEnum.ExpeditionLevel)
        {
            // The error argument is not read; the outcome comes from isWin() when the callback
            // runs.
            PlayerGame.completeExpeditionGame( (battleLoot,error) => {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PVPWin, "PVPWin");

                    if (selfObj != null)
                    {
                        PvpWinBattleData win = selfObj.AddComponent<PvpWinBattleData>();
                        win.UpdateUI(battleLoot);
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }
                
            });
        }
        else if (type == LevelTypeEnum.DargonTreasure)
        {
            // Same flow as the expedition branch, but the loot is handed to UpdateDragon.
            PlayerGame.completeDargonTreasureGame((battleLoot, error) =>
            {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PVPWin, "PVPWin");

                    if (selfObj != null)
                    {
                        PvpWinBattleData win = selfObj.AddComponent<PvpWinBattleData>();
                        win.UpdateDragon(battleLoot);
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }

            });
        } 
		else if (type == LevelTypeEnum.Occupy)
        {
            // The occupy completion callback takes no arguments, so the win UI is refreshed
            // without loot.
            PlayerGame.completeOccupyGame(() => {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PVPWin, "PVPWin");

                    if (selfObj != null)
                    {
                        PvpOccupyData win = selfObj.AddComponent<PvpOccupyData>();
                        win.UpdateUI();
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }
                
            });
        }
        else if (type == LevelTypeEnum.RaidPVP)
        {
            // Raid PVP completes through completePlunderGame and uses the plunder win prefab.
            PlayerGame.completePlunderGame((battleLoot, error) => 
            {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PlunderWin, "plunderWin_prefab");

                    if (selfObj != null)
                    {
                        PlunderWinBattle win = selfObj.AddComponent<PlunderWinBattle>();
                        win.setData(battleLoot);
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }

            });
        }
        else if (type == LevelTypeEnum.Raid)
        {
            // Raid levels use the generic completeGame but reuse the plunder win prefab.
            PlayerGame.completeGame((battleLoot, reqOK) => 
            {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PlunderWin, "plunderWin_prefab");

                    if (selfObj != null)
                    {
                        PlunderWinBattle win = selfObj.AddComponent<PlunderWinBattle>();
                        win.setData(battleLoot);
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }

            });
        }
        else if (type == LevelTypeEnum.PVP)
        {

            // PVP passes the finish response itself, not loot, to the win UI.
            PlayerGame.completePVPGame((pvpFinishResp,error) => 
            {
                if (PlayerGame.getCurrentGame().isWin())
                {
                    GameObject selfObj = PlayerGame.createUI(EffectTable.UI_PVPWin, "PVPWin");

                    if (selfObj != null)
                    {
                        PvpWinBattleData win = selfObj.AddComponent<PvpWinBattleData>();
                        win.setResponse(pvpFinishResp);
                    }
                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }

            });
        }
        else if (type == LevelTypeEnum.DungeonsExp || type == LevelTypeEnum.DungeonsGold)
        {
            // When the game detail is not an IDungeonDetail, the wave count stays 0.
            IDungeonDetail dungeon = PlayerGame.getCurrentGame().getGameDetail() as IDungeonDetail;
            int finishFlush = 0;
            if (dungeon == null)
            {
                finishFlush = 0;
            }
            else
            {
                finishFlush = dungeon.getFinishFlush();
            }
            // The dungeon result screen is created in every callback, win or lose, with the wave
            // count that was read before the call.
            PlayerGame.completeDungeonGame(finishFlush, (battleLoot, reqOK) =>
            {
                Log.trace("c","fight data come");
                GameObject selfObj = PlayerGame.createUI(EffectTable.UI_DungeonWin, null);

                DNFWinBattle result = selfObj.AddComponent<DNFWinBattle>();
                result.setData(finishFlush, battleLoot);
            });

        }
        else if (type == LevelTypeEnum.HeroTrial)
        {
            IHeroTrialDetail heroTrial = PlayerGame.getCurrentGame().getGameDetail() as IHeroTrialDetail;
            int killNum = 0;
            if (heroTrial == null)
            {
                killNum = 0;
            }
            else
            {
                // The kill count is the number of heroes in the trial's killed list; DNFWinBattle
                // labels it with the kill-count prefix for this level type.
                killNum = heroTrial.getKilledHero().Count;
            }

            PlayerGame.completeHeroTrialGame((battleLoot, reqOK) =>
            {
                GameObject selfObj = PlayerGame.createUI(EffectTable.UI_DungeonWin, null);

                DNFWinBattle result = selfObj.AddComponent<DNFWinBattle>();
                result.setData(killNum, battleLoot);
            });
        }
        else if (type == LevelTypeEnum.NewbieGuide)
        {

        }
        else
        {
            // Every other level type goes through the generic win/lose panels.
            bool firstWin = false;
            if (PlayerGame.getCurrentLevelType() == LevelTypeEnum.IZonesLevelNormal)
            {
                // firstWin is set when the level id is past the recorded final cleared level. For
                // example, with finalNormalLevel 12, clearing normal level 13 marks a first win.
                // The check reads values from before the completion call.
                if (PlayerGame.getCurrentLevelId() > Player.getPVEManager().finalNormalLevel)
                {
                    firstWin = true;
                }
            }
            else if (PlayerGame.getCurrentLevelType() == LevelTypeEnum.IZonesLevelElite)
            {
                if (PlayerGame.getCurrentLevelId() > Player.getPVEManager().finalEliteLevel)
                {
                    firstWin = true;
                }
            }

            PlayerGame.completeGame((battleLoot, reqOK) =>
            {
                Log.trace("c", "fight data come");
                // A null loot is replaced by an empty BattleLoot, so the win panel always receives
                // an object.
                if (null == battleLoot)
                {
                    battleLoot = new BattleLoot();
                }

                if (PlayerGame.getCurrentGame().isWin())
                {
                    //如果胜利了退出战斗并显示战报
                    WinPanelNew win = winPanel.GetComponent<WinPanelNew>();
                    // The panel is activated before setData and setFirstWin.
                    winPanel.SetActive(true);
                    win.setData(battleLoot, reqOK);
                    win.setFirstWin(firstWin);



                }
                else
                {
                    LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
                    losePanel.SetActive(true);
                    lose.setData();
                }

            });
        }
    }

    void offlineCompleteGame()
    {
        // On an offline win the panel is only shown, with no loot data set; a loss still calls
        // setData.
        if (PlayerGame.getCurrentGame().isWin())
        {
            //如果胜利了退出战斗并显示战报
            WinPanelNew win = winPanel.GetComponent<WinPanelNew>();
            winPanel.SetActive(true);
        }
        else
        {
            LosePanelNew lose = losePanel.GetComponent<LosePanelNew>();
            losePanel.SetActive(true);
            lose.setData();
        }
    }
    
    void onGameEvent(int gameEvent, object[] eventParam)
    {
        GameEventType type = (GameEventType)(gameEvent);

        // Only GameComplete is handled; every other event type is ignored.
        switch (type)
        {
            case GameEventType.GameComplete:
                {
                    onGameComplete();
                    break;
                }
            default:
                break;
        }
    }

    public override void registEvent()
    {
        PlayerGame.getCurrentGame().getEventBus().eventListener += onGameEvent;
        // The rage listener is the static FightPanelNew.setRageSlider, not a member of this
        // instance.
        PlayerGame.getCurrentGame().teamRageListener += FightPanelNew.setRageSlider;
    }

    public override void unRegistEvent()
    {
        // Removal targets whichever game is current at this moment, so it detaches only if that is
        // the game subscribed in Start.
        PlayerGame.getCurrentGame().getEventBus().eventListener -= onGameEvent;
        PlayerGame.getCurrentGame().teamRageListener -= FightPanelNew.setRageSlider;
    }
}
