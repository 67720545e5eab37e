/*
 * Shows a list of plunder battle records as rows in a scrollable grid. Each time the object is
 * enabled, it looks up its child widgets, sets the title, subscribes to the manager's
 * recordChanged event and asks the manager for record info. When that event fires,
 * RecordInfoChanged turns each battle record into a RecordFight, clears the red-dot hint and
 * rebuilds the grid rows from a prefab. OnDisable removes the handler, so a hidden window no
 * longer rebuilds rows, and CloseThis resets the scroll view before asking UIManager to close the
 * window.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlunderRecordData : MonoBehaviour
{
    private GameObject grid;//得到grid

    private UILabel title;
    private UIScrollView scrollView;

    /// <summary>
    /// Filled only by RecordInfoChanged and cleared at its start, so it holds just the latest
    /// manager records; RecordFightInfo makes one row per entry.
    /// </summary>
    public List<RecordFight> RecordFightArray = new List<RecordFight>();

    /// <summary>
    /// Rows created from RecordFightArray, in the same order, kept so the next rebuild can destroy
    /// them.
    /// </summary>
    public List<GameObject> RecordObjectArray = new List<GameObject>();

    public void Init()
    {
        scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        grid = transform.FindChild("Scroll View/Grid").gameObject;
        title = transform.FindChild("Label").GetComponent<UILabel>();
        UpdateUI();
    }

    void OnEnable()
    {
        // Init runs on every enable, so the child lookups and the title text are refreshed each
        // time the window is shown.
        Init();

        PlunderManager plunderManager = Player.getPlunderManager();
        //刷新战报信息
        if (plunderManager != null)
        {
            // The handler is added before tryRecordInFo, so the event is handled even if it is
            // raised during that call; each enable adds one handler and each OnDisable removes
            // one.
            plunderManager.recordChanged += RecordInfoChanged;
            plunderManager.tryRecordInFo();
        }
    }

    void OnDisable()
    {
        PlunderManager plunderManager = Player.getPlunderManager();
        if (plunderManager != null)
        {
            plunderManager.recordChanged -= RecordInfoChanged;
        }
    }

    void RecordInfoChanged()
    {
        if (RecordFightArray.Count != 0) RecordFightArray.Clear();
        PlunderManager plunderManager = Player.getPlunderManager();
        if (plunderManager != null)
        {
            //是否有更新小红点
            plunderManager.RecordHint = false;
            PlunderUIManager.instance.updateRecordHint();

            foreach (PVPRecord info in plunderManager.battleRecord)
            {
                RecordFight recordFight = new RecordFight();
                recordFight.time = info.battleTime; //时间
                recordFight.win = info.amIWin;//胜负
                // playBack is always false here, so PlunderRecordInfo hides both the Watch and the
                // Share button on every row from this list.
                recordFight.playBack = false;//回放
                recordFight.RecordInfo.id = info.versusPlayer.rank.id;
                recordFight.RecordInfo.level = info.versusPlayer.rank.level;
                recordFight.RecordInfo.name = info.versusPlayer.rank.name;

                //英雄头像
                recordFight.RecordInfo.HeadSprite = HeroResource.getHeroIconName(info.versusPlayer.rank.iconJobId);

                //英雄头像背景框
                JobConfig jobConfig = JobTable.getJobById(info.versusPlayer.rank.iconJobId);
                // When no job matches iconJobId, this code leaves QualitySprite unset.
                if (jobConfig != null)
                {
                    recordFight.RecordInfo.QualitySprite = UIFunc.getQualityBGIconName((EquipmentRare)jobConfig.rare);
                }

                recordFight.RecordInfo.power = info.versusPlayer.rank.fightPower;//战力

                recordFight.RecordInfo.robItemId = info.versusPlayer.rank.robItemId;
                recordFight.RecordInfo.robItemNum = info.versusPlayer.rank.robItemNum;

                recordFight.RecordInfo.teamListInfo(info.versusPlayer.team);
                RecordFightArray.Add(recordFight);
            }
        }
        // This runs even when the manager is null; the list was already cleared, so the old rows
        // are destroyed and none are made.
        RecordFightInfo();
    }

    void UpdateUI()
        {
        title.text = Text.getText("plunderDefend");
    }
    void RecordFightInfo()
    {
        // Old rows are destroyed and detached before new ones are made; Destroy takes effect at
        // frame end, so Reposition below would still count them if they stayed on the grid.
        if (RecordObjectArray.Count != 0)
        {
            int rowCount = RecordObjectArray.Count;
            for (int i = 0; i < rowCount; i++)
            {
                Destroy(RecordObjectArray[i]);
            }
            RecordObjectArray.Clear();
            // DetachChildren removes every child of the grid, not only the tracked rows.
            grid.transform.DetachChildren();
        }
        for (int i = 0; i < RecordFightArray.Count; i++)
        {
            GameObject go = LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.PvP, "RecordPrefab");
            GameObject row = UnityEngine.GameObject.Instantiate(go);
            row.transform.parent = grid.transform;
            // Setting parent keeps the world transform, so scale and local position are reset here
            // and Reposition then places the row.
            row.transform.localScale = new Vector3(1, 1, 1);
            row.transform.localPosition = Vector3.zero;
            // The component is added to each new instance; its UpdateUI looks up the row's
            // children on first use.
            row.AddComponent<PlunderRecordInfo>();
            row.GetComponent<PlunderRecordInfo>().UpdateUI(RecordFightArray[i]);
            RecordObjectArray.Add(row);
        }
        grid.GetComponent<UIGrid>().Reposition();
    }

    public void CloseThis()
    {
        // Resetting here stops the current scroll offset from carrying over to the next time the
        // window is shown.
        scrollView.ResetPosition();
        BSAudio.playUI(Text.getAudioName("operate_back"));
        UIManager.inst.closeWindowReq(this.gameObject, WindowCloseEffect.closeScale, false, true, null);
    }
}
