/*
 * Fills one battle-record row from a RecordFight. The row's sprite and label references are looked
 * up once from its child objects, and then the record's sprites and texts are copied onto them.
 * The Watch and Share buttons depend on playBack and win, and the quality, occupation and
 * rank-change parts are always hidden. The item panel is shown only when robItemId matches an
 * entry in ItemTable.
 */
using UnityEngine;

public class PlunderRecordInfo : MonoBehaviour {

    private UISprite heroQualityBG;//英雄框
    private UISprite heroQuality;//英雄品质
    private UISprite heroOccupationBG;//英雄职业框
    private UISprite heroOccupation;//英雄职业
    private UISprite heroIcon;//英雄形象
    private UISprite arrows;//名次变化上升下降箭头
    private UISprite winLose;//输赢

    private UILabel level;//等级
    private UILabel name;//人物名字
    private UILabel timeText;//战斗时间
    private UILabel winNum;//名次变化次数
    private UILabel share;
    private UILabel watch;

    private GameObject ShareButton;
    private GameObject item;
    private GameObject WatchButton;

    /// <summary>
    /// Passed to recordFight.Init on each update; its share and watch strings label the two
    /// buttons.
    /// </summary>
    public PVPDesc Desc = new PVPDesc();
    public RecordFight recordFight;
    private PvpRivalInfo rivalInfo;

    private RecordFight recordInfo;
    private UISprite itemBorder;
    private UISprite itemIcon;
    private UILabel itemDesc;

    /// <summary>
    /// The paths must match the row prefab's children; if a child is missing, FindChild returns
    /// null and the next access throws.
    /// </summary>
    void getAllPanel()
    {
        heroQualityBG = transform.FindChild("heroQualityBG").GetComponent<UISprite>();
        heroQuality = transform.FindChild("heroQuality").GetComponent<UISprite>();
        heroOccupationBG = transform.FindChild("heroOccupationBG").GetComponent<UISprite>();
        heroOccupation = transform.FindChild("heroOccupation").GetComponent<UISprite>();
        heroIcon = transform.FindChild("heroIcon").GetComponent<UISprite>();
        arrows = transform.FindChild("UpSprite").GetComponent<UISprite>();
        winLose = transform.FindChild("WinSprite").GetComponent<UISprite>();

        level = transform.FindChild("NameSprite/level").GetComponent<UILabel>();
        name = transform.FindChild("NameSprite/name").GetComponent<UILabel>();
        timeText = transform.FindChild("TimeText").GetComponent<UILabel>();
        winNum = transform.FindChild("WinNum").GetComponent<UILabel>();

        ShareButton = transform.FindChild("ShareButton").gameObject;
        share = ShareButton.transform.FindChild("Label").GetComponent<UILabel>();

        WatchButton = transform.FindChild("WatchButton").gameObject;
        watch = WatchButton.transform.FindChild("Label").GetComponent<UILabel>();

        item = transform.FindChild("item").gameObject;
        itemBorder = item.GetComponent<UISprite>();
        itemIcon = item.transform.FindChild("icon").GetComponent<UISprite>();
        itemDesc = item.transform.FindChild("Label").GetComponent<UILabel>();
    }

    public void UpdateUI(RecordFight recordFight)
    {
        // heroQualityBG marks whether the lookups are done, so the first call performs them and
        // later calls reuse them.
        if (heroQualityBG == null)
        {
            getAllPanel();
        }

        this.recordInfo = recordFight;

        // Init receives Desc before winS, levelText and timeText are read, and before Desc.share
        // and Desc.watch label the buttons.
        recordFight.Init(Desc);

        heroQualityBG.spriteName = recordFight.RecordInfo.QualitySprite;
        heroIcon.spriteName = recordFight.RecordInfo.HeadSprite;

        // These parts are hidden for every record, whatever its data.
        heroQuality.enabled = false;
        heroOccupationBG.enabled = false;
        heroOccupation.enabled = false;
        arrows.transform.gameObject.SetActive(false);
        winNum.transform.gameObject.SetActive(false);

        winLose.spriteName = recordFight.winS;
        level.text = recordFight.levelText;
        name.text = recordFight.RecordInfo.name;
        timeText.text = recordFight.timeText;

        share.text = Desc.share;
        watch.text = Desc.watch;

        // playBack and win give the buttons as follows: a replayable win shows Watch and Share, a
        // replayable loss shows only Watch, and no playBack shows neither.
        if (recordFight.playBack)
        {
            WatchButton.SetActive(true);

            if (recordFight.win)
            {
                ShareButton.SetActive(true);
            }
            else
            {
                ShareButton.SetActive(false);
            }
        }
        else
        {
            WatchButton.SetActive(false);
            ShareButton.SetActive(false);
        }

        // The item is hidden first so a reused row does not keep an earlier item; a robItemId with
        // no ItemTable entry leaves it hidden.
        item.SetActive(false);
        int itemId = recordFight.RecordInfo.robItemId;
        ItemConfig cfg = ItemTable.getItemById(itemId);
        if (cfg != null)
        {
            UIFunc.setItemBorderSpriteName(itemBorder, cfg);
            UIFunc.setItemIconAndBackground(itemIcon, cfg);
            // The text comes from the "plunderLose" key whatever robItemNum holds, since this row
            // never shows the count.
            itemDesc.text = Text.getText("plunderLose");
            item.SetActive(true);
        }
    }
}
