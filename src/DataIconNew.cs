/*
 * Fills one damage row of a battle data screen and scales its bar against the highest damage
 * recorded so far. Start maps the object's name to a side and slot index. fillData resolves that
 * hero, writes the icon, damage and level, and appends the damage to the static hurtList that
 * every row shares. Update then sets the slider to this row's share of the list's maximum.
 */
using UnityEngine;
using System.Collections.Generic;
using Zaldara;

public class DataIconNew : MonoBehaviour
{
    private bool player;
    private int index;
    private int damageCount;
    private UISlider hurtSlider;

    /// <summary>
    /// Shared by every row; nothing in this file clears it, so entries build up across fills.
    /// </summary>
    public static List<int> hurtList = new List<int>();

    void Start()
    {
        string iconName = gameObject.name;
        // A name outside these ten leaves player false and index 0, so the row is treated as enemy
        // slot 0.
        switch (iconName)
        {
            case "hero1":
                {
                    player = true;
                    index = 0;
                    break;
                }
            case "hero2":
                {
                    player = true;
                    index = 1;
                    break;
                }
            case "hero3":
                {
                    player = true;
                    index = 2;
                    break;
                }
            case "hero4":
                {
                    player = true;
                    index = 3;
                    break;
                }
            case "hero5":
                {
                    player = true;
                    index = 4;
                    break;
                }
            case "enemy1":
                {
                    index = 0;
                    break;
                }
            case "enemy2":
                {
                    index = 1;
                    break;
                }
            case "enemy3":
                {
                    index = 2;
                    break;
                }
            case "enemy4":
                {
                    index = 3;
                    break;
                }
            case "enemy5":
                {
                    index = 4;
                    break;
                }
        }
        fillData();
    }

    void Update()
    {
        // After an ascending sort, the last entry is the maximum. For example, from 200, 800 and
        // 500 the maximum is 800, so a row with 200 gets 0.25.
        hurtList.Sort();

        int maxHurt = hurtList[hurtList.Count - 1];

        float hurtValue = maxHurt > 0 ? (float)damageCount / maxHurt : 0f;

        hurtSlider.value = hurtValue ;
    }

    void fillData()
    {
        UIUtil root = new UIUtil(gameObject);

        UISprite icon = root.getComponent<UISprite>("Sprite");
        UILabel hurtValue = root.getComponent<UILabel>("hurt data");
        hurtSlider = root.getComponent<UISlider>("hurt");
        UILabel lv = root.getComponent<UILabel>("Lv");

        IBriefCharacter hero = null;
        if (player)
        {
            hero = PlayerGame.getCurrentGame().getHero(index);
        }
        else
        {
            // Enemy heroes are resolved only for PVP, by slot, and for Expedition; other game
            // types leave hero null.
            if (PlayerGame.getCurrentLevelDetailConfig().gameType == GameType.PVP)
            {
                IPVPDetail pvpDetail = PlayerGame.getCurrentGame().getGameDetail() as IPVPDetail;
                if (pvpDetail != null)
                {
                    hero = pvpDetail.getVersusHero(index);
                }
            }

			if (PlayerGame.getCurrentLevelDetailConfig().gameType == GameType.Expedition)
			{
				IExpeditionDetail expeditionDetail = PlayerGame.getCurrentGame().getGameDetail() as IExpeditionDetail;
				if (expeditionDetail != null)
				{

                    var heroList = ExpeditionManager.GetTargetHeroDataList();
                    // Expedition enemies are found by the uid of the target hero at this slot, and
                    // only when the slot is inside that list.
                    if (index < heroList.Count)
                    {
                        hero = expeditionDetail.getVersusHero(heroList[index].getUID());
                    }
				}
			}
        }

        // A missing hero hides the row and adds nothing to hurtList, so it does not affect the
        // maximum.
        if (hero == null)
        {
            hurtValue.text = string.Empty;
            hurtSlider.value = 0;
            this.gameObject.SetActive(false);
            return;
        }

        damageCount = hero.getDamageCount();

        TaskAward award = new TaskAward();
        award.type = (int)TaskAwardType.Hero;
        award.itemId = hero.getHeroData().getJobId();
        UIFunc.setItemIconAndBackground(icon,award);
        hurtValue.text = string.Empty + damageCount;
        hurtList.Add(damageCount);
        lv.text = string.Empty + hero.getHeroData().getLevel();
    }
}
