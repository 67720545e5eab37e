/*
 * Shows the result screen for dungeon and hero-trial fights. setData looks up the child widgets on
 * first use, sets the count label and data button by level type, and builds the drop icons hidden.
 * EffectsBegin then uses game timers to show the win banner, count up the currencies and reveal
 * the drops in that order. HeroExpInit and HeroExpUpDate build and reveal one row per team hero in
 * a similar way.
 */
using UnityEngine;
using System.Collections.Generic;

using Zaldara;

public class DNFWinBattle : MonoBehaviour
{
    UILabel RewardDesc;
    BoxCollider2D boxColider;
    UISprite databutton;
    UILabel goldLabel;
    UILabel diamondLabel;
    UILabel fPoint;
    UILabel FinishNum;
    UIGrid heroGrid;
    UIGrid equipGrid;
    
    GameObject win;
    GameObject ReturnButton;

    /// <summary>
    /// Scale tween that StarEffect enables when it shows the win banner.
    /// </summary>
    TweenScale winScale;
 
    /// <summary>
    /// Step counter used by EffectsBegin to space its timers.
    /// </summary>
    int timeNum;
    int finish;
    List<GameObject> teamList = new List<GameObject>();
    List<GameObject> dropList = new List<GameObject>();

    /// <summary>
    /// Seconds per effect step; delayTime adds extra seconds before the drops appear.
    /// </summary>
    float time = 0.3f;
    float delayTime = 0.5f;

    /// <summary>
    /// Lookups by child name; setData calls this only while RewardDesc is still unset.
    /// </summary>
    void GetAllPanel()
    {
        UIUtil root = new UIUtil(gameObject);

        RewardDesc = root.getComponent<UILabel>("RewardDesc");
        boxColider = root.getComponent<BoxCollider2D>("databutton");
        databutton = root.getComponent<UISprite>("databutton");

        FinishNum = root.getComponent<UILabel>("FinishNum");

        goldLabel = root.getComponent<UILabel>("Money");
        diamondLabel = root.getComponent<UILabel>("Diamond");
        fPoint = root.getComponent<UILabel>("Fpoint");

        heroGrid = root.getComponent<UIGrid>("HeroGrid");
        equipGrid = root.getComponent<UIGrid>("EquipGrid");

        win = root.getGameObject("Win");
        winScale = root.getComponent<TweenScale>("Win");
        ReturnButton = root.getGameObject("ReturnButton");
    }

    /// <summary>
    /// Places the tooltip at the grid position plus the award root's position, which is the icon's
    /// grandparent, raised by a quarter of the icon height. For example, grid (−100, 50), item
    /// (120, 0) and height 80 give (20, 70).
    /// </summary>
    void OnDropPress(GameObject go, bool state)
    {
        float gridX = equipGrid.transform.localPosition.x;
        float gridY = equipGrid.transform.localPosition.y;
        float x = go.transform.parent.parent.localPosition.x;
        float y = go.transform.parent.parent.localPosition.y;

        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null)
        {
            y += sprite.height / 4;
        }

        PlunderWinRewardInfo award = go.GetComponent<PlunderWinRewardInfo>();
        award.UpdatePos(0, gridX + x, gridY + y, 0, 0);

        InfoTipView.showInfoTip(go, state, Vector3.one);
    }

    //装备经验
    void EquipExpInit(List<TaskAward> dropItems)
    {
        // Old drop objects are removed so a repeated setData does not stack icons. Destroy is
        // deferred to the end of the frame, so DetachChildren takes them out of the grid right
        // away.
        if (dropList.Count != 0)
        {
            int l = dropList.Count;
            for (int i = 0; i < l; i++)
            {
                Destroy(dropList[i]);
            }

            dropList.Clear();

            equipGrid.transform.DetachChildren();
        }

        for (int i = 0; i < dropItems.Count; i++)
        {
            // Each award becomes a hidden AwardInfo instance, named by its index, which
            // EquipExpShow activates later.
            GameObject dropCub = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Common, "AwardInfo");
            GameObject dropGo = Instantiate(dropCub);
            dropGo.transform.parent = equipGrid.transform;
            dropGo.transform.localPosition = Vector3.zero;
            dropGo.transform.localScale = Vector3.one;
            dropGo.name = i.ToString();
            equipGrid.Reposition();
            dropGo.SetActive(false);
            dropList.Add(dropGo);

            GameObject DropBack = dropGo.transform.FindChild("Item/icon").gameObject;

            PlunderWinRewardInfo rewardInfo = DropBack.AddComponent<PlunderWinRewardInfo>();
            rewardInfo.award = dropItems[i];

            // The press handler sits on the icon child, which carries the PlunderWinRewardInfo
            // that OnDropPress reads.
            UIEventListener.Get(DropBack).onPress = OnDropPress;

            string dropIco = TaskAward.getAwardSpriteName(dropItems[i], true);
            string borderName = TaskAward.getAwardBorderName(dropItems[i]);

            BSCommon.findInChild<UISprite>(dropGo, "Item").spriteName = "None";
            UIFunc.setItemIconAndBackground(BSCommon.findInChild<UISprite>(dropGo, "Item/icon"), rewardInfo.award);

            //装备数量
            BSCommon.findInChild<UILabel>(dropGo, "Item/num").text = TaskAward.getAwardCount(dropItems[i]).ToString();

            //装备名称
            BSCommon.findInChild<UILabel>(dropGo, "Item/Name").text = TaskAward.getAwardName(dropItems[i], false);
        }
    }
    /// <summary>
    /// Activates each surviving drop and turns on its reward effect after the UI effect draw order
    /// is set.
    /// </summary>
    void EquipExpShow()
    {
        //装备
        for (int j = 0; j < dropList.Count; j++)
        {
            if (dropList[j] != null)
            {
                dropList[j].SetActive(true);
                GameObject effect = BSCommon.findInChild(dropList[j], "effects_jiangli2");
                if (effect != null)
                {
                    UIManager.inst.processUIEffectOrder(effect, dropList[j], true);
                    effect.SetActive(true);
                }
            }
        }
    }
    //角色经验
    public void HeroExpInit(BattleLoot battleLoot)
    {
        // Clears earlier rows the same way EquipExpInit clears drops.
        if (teamList.Count != 0)
        {
            int l = teamList.Count;
            for (int i = 0; i < l; i++)
            {
                Destroy(teamList[i]);
            }
            teamList.Clear();
            heroGrid.transform.DetachChildren();
        }

        PlayerTeam playerTeam = PlayerGame.getCurrentTeam();
        if (playerTeam == null)
        {
            return;
        }

        Dictionary<int, PlayerHeroData> teams = playerTeam.getTeamHeros();
        // One hidden row is made for each non-null hero in the team dictionary.
        foreach (var hero in teams.Values)
        {
            if (hero == null)
            {
                continue;
            }

            GameObject heroCub = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.FightUI, "HeroExp");
            GameObject heroExp = Instantiate(heroCub);
            heroExp.transform.parent = heroGrid.transform;
            heroExp.transform.localScale = new Vector3(1, 1, 1);
            heroExp.AddComponent<HeroExpInfoNew>();

            heroExp.GetComponent<HeroExpInfoNew>().InitUI(hero.getUID(), null, 0);

            heroExp.SetActive(false);
            teamList.Add(heroExp);
            heroGrid.Reposition();
        }
    }
    /// <summary>
    /// Reveals the hero rows in list order.
    /// </summary>
    void HeroExpUpDate(BattleLoot battleLoot)
    {
        for (int i = 0; i < teamList.Count; i++)
        {
            IBriefCharacter hero = PlayerGame.getCurrentGame().getHero(i);
            HeroData data = hero.getHeroData();
            
            teamList[i].SetActive(true);
        }
    }

    /// <summary>
    /// Labels are reset to 0 before anything else, so an early return still leaves zeros on screen.
    /// </summary>
    public void setData(int finish, BattleLoot battleLoot)
    {
        this.finish = finish;
        if (RewardDesc == null)
        {
            GetAllPanel();
        }

        RewardDesc.text = Text.getText("battleRewardDesc");
        goldLabel.text = "0";
        diamondLabel.text = "0";
        fPoint.text = "0";

        LevelConfig config = PlayerGame.getCurrentLevelConfig();
        // Without a level config, nothing is shown past the zeroed labels.
        if (config == null)
        {
            return;
        }

        // The data button works only for Expedition and PVP levels; otherwise it is greyed and its
        // collider is disabled.
        if (config.levelType == LevelTypeEnum.ExpeditionLevel
         || config.levelType == LevelTypeEnum.PVP)
        {
            UIFunc.SetGrayIconSprite(databutton, false);
            boxColider.enabled = true;
        }
        else
        {
            UIFunc.SetGrayIconSprite(databutton, true);
            boxColider.enabled = false;
        }

        // Other level types keep a null prefix; concatenating null adds nothing, so only the
        // number is shown.
        string prefix = null;
        if (config.levelType == LevelTypeEnum.AncientWarLevel)
        {
            prefix = Text.getText("battleFlee");
        }
        else if (config.levelType == LevelTypeEnum.HeroTrial)
        {
            prefix = Text.getText("battleKillNum");
        }
        else if (config.levelType == LevelTypeEnum.DungeonsExp
         || config.levelType == LevelTypeEnum.DungeonsGold)
        {
            prefix = Text.getText("battleWave");
        }

        FinishNum.text = prefix + finish;

        // Without loot, no drops or effects are set up.
        if (null == battleLoot)
        {
            return;
        }
        
        EquipExpInit(battleLoot.dropItems);
        // The banner is hidden here so the first timer can show it with its scale tween.
        win.SetActive(false);


        EffectsBegin(battleLoot);
    }

    private void StarEffect(GameObject Obj, TweenScale scale)
    {
        Obj.SetActive(true);
        scale.enabled = true;
    }

    /// <summary>
    /// Timers fire at 300 ms for the banner and 600 ms for the currencies. The drops follow at (3 ×
    /// 0.3 + 0.5) × 1000 = 1400 ms.
    /// </summary>
    void EffectsBegin(BattleLoot battleLoot)
    {
        timeNum = 1;

        PlayerGame.getCurrentGame().gameTimer((int)(time * 1000), obj =>
        {
            StarEffect(win, winScale);
        }, null);

        timeNum++;
        PlayerGame.getCurrentGame().gameTimer((int)(timeNum * time * 1000), obj =>
        {
            PlayerDrop(battleLoot);
        }, null);

        timeNum++;
        PlayerGame.getCurrentGame().gameTimer((int)((timeNum * time + delayTime) * 1000), obj =>
        {
            EquipExpShow();
        }, null); ;
    }

    void PlayerDrop(BattleLoot battleLoot)
    {
        PlayerBaseInfo baseInfo = Player.getPlayBaseInfo();

        // A nonzero amount counts up from 0; a zero is written directly.
        if (battleLoot.gold != 0)
        {
            UIFunc.numChangeSimple(goldLabel, 0, battleLoot.gold, true);
        }
        else
        {
            goldLabel.text = battleLoot.gold.ToString();
        }
        if (battleLoot.diamond != 0)
        {
            UIFunc.numChangeSimple(diamondLabel, 0, battleLoot.diamond, true);
        }
        else
        {
            diamondLabel.text = battleLoot.diamond.ToString();
        }

        if (battleLoot.fightPoint != 0)
        {
            UIFunc.numChangeSimple(fPoint, 0, battleLoot.fightPoint, true);
        }
        else
        {
            fPoint.text = battleLoot.fightPoint.ToString();
        }
    }

    public void CloseThis()
    {
        BSAudio.playUI(Text.getAudioName("operate_back"));
        this.gameObject.SetActive(false);
        // Hides the screen, then closes the game with false.
        PlayerGame.getCurrentGame().closeGame(false);
    }

    public void ReturnHome()
    {
        BSAudio.playUI(Text.getAudioName("operate_back"));
        this.gameObject.SetActive(false);
        UIManager.backToHomeEverywhere();
    }
}
