/*
 * Drives one task row in the task panel. When the task's state is CanDraw, clicking the row or its
 * go button stores the row's index in the panel manager's list and asks the task manager to claim
 * the reward by task id and group id. Otherwise the row click shows a not-completed tip, while the
 * go button routes the player to a screen, chosen first by completion type and, for Common tasks,
 * by condx. Routing checks module unlocks and shows an unlock tip instead of opening a view when a
 * module is locked.
 */
using System;
using UnityEngine;

public class TaskControl : MonoBehaviour
{
    /// <summary>
    /// Assigned from outside; every click handler reads it, so it must be set before the row can be
    /// clicked.
    /// </summary>
    public TaskInfo curTaskInfo;
    public GameObject goBtn;
    GameObject taskMainPanel;
    TaskUIManager taskUIManager;

    void Start ()
    {
        init();
    }

    void init()
    {
        // The go button is looked up by path under this row, replacing any value assigned to the
        // public field.
        goBtn = BSCommon.findInChild(gameObject, "TaskState/GoBtn");

        // The panel manager is reached by climbing exactly four parents, so moving this row
        // elsewhere in the hierarchy changes which object is searched and GetComponent may then
        // return null.
        taskMainPanel = transform.parent.parent.parent.parent.gameObject;
        taskUIManager = taskMainPanel.GetComponent<TaskUIManager>();

        AddListeners();
    }

    void AddListeners()
    {
        if (goBtn != null)
        {
            // Assigning onClick replaces any handler already on the button rather than adding
            // another.
            UIEventListener.Get(goBtn).onClick = OnGoBtnClick;
        }
    }

    void OnClick()
    {
        // Same reward branch as OnGoBtnClick, but a task that cannot be drawn only shows a tip
        // here and is never routed anywhere.
        if(curTaskInfo.state == (byte)TaskState.CanDraw)
        {
            // IndexOf gives -1 when this row is not in currentTasks, and that value is stored
            // unchanged.
            int curObjIndex = taskUIManager.currentTasks.IndexOf(gameObject);
            taskUIManager.taskCompCurObjIndex = curObjIndex;
            taskUIManager.taskManager.tryGetTaskReward(curTaskInfo.id, curTaskInfo.groupId);
        }
        else
        {
            UIManager.inst.getView<CommonTipView>().newTip(Text.getText("taskNotCompleted"), null, new Vector3(0, 0, 0), 1, true);
        }

    }

    public void OnGoBtnClick(GameObject go)
    {
        BSAudio.playUI(Text.getAudioName("operate_click"));

        if (curTaskInfo.state == (byte)TaskState.CanDraw)
        {
            int curObjIndex = taskUIManager.currentTasks.IndexOf(gameObject);
            taskUIManager.taskCompCurObjIndex = curObjIndex;
            taskUIManager.taskManager.tryGetTaskReward(curTaskInfo.id, curTaskInfo.groupId);
            // Returning here keeps a reward claim from also navigating away.
            return;
        }

        GoBtn(curTaskInfo);
    }


    public static void GoBtn(TaskInfo curTaskInfo)
    {
        // InvitatedPlayerCount and any unlisted type do nothing, so the button has no visible
        // effect for them.
        switch (curTaskInfo.taskCompleteType)
        {
            case TaskCompleteType.PassCustoms:
            case TaskCompleteType.PassEliteCustoms:
                // For these two types condx is a level id, whereas under Common it selects a
                // destination.
                BattleUIMgr.GotoLevelIdAndTipOn(curTaskInfo.condx);
                break;
            case TaskCompleteType.PetRace:
                if (!PlayerModule.isModuleUnlock(3003))
                {
                    PlayerModule.unlockTip(3003);
                    return;
                }

                UIManager.inst.openView<AddScriptForHeroUI>(new object[] { HeroUIType.EloveUp });
                break;
            case TaskCompleteType.GetAppointPet:
                GoSummon();  
                break;
            case TaskCompleteType.InvitatedPlayerCount:
                break;
            case TaskCompleteType.Common:
                GoBtnCommon(curTaskInfo);
                break;
            case TaskCompleteType.SilverMonthCard:
            case TaskCompleteType.GoldMonthCard:
                UIManager.inst.openView<VipUIManage>(new object[] { });
                break;
            default:
                break;
        }
    }

    public static void GoBtnCommon(TaskInfo curTaskInfo)
    {
        switch (curTaskInfo.condx)
        {
            case 3:
                if (!PlayerModule.isModuleUnlock(1007))
                {
                    PlayerModule.unlockTip(1007);
                    return;
                }

                UIManager.inst.openView<PvpData>(new object[] { });
                break;
            case 4:
            case 5:
                GoSummon();     
                break;
            case 6:
                UIManager.inst.openView<BuyGoldData>(new object[] { DailyBuyType.gold });
                break;
            case 7:
                Formula.MainUI = true;
                UIManager.inst.openView<BuyCommon>(new object[] { DailyBuyType.stamina });
                break;
            case 8:   
                BattleUIMgr.GotoNormalMap();
                break;
            case 9:
                // The level after finalNormalLevel decides whether elite levels are reachable: if
                // its mapId is 0 or 1, a tip is shown and the elite map stays closed.
                int nextLevelId = LevelTable.getNextIZoneLevelId(Player.getPVEManager().finalNormalLevel);
                if (PVELevelId.parse(nextLevelId).mapId < 2)
                {
                    UIManager.inst.getView<CommonTipView>().newTip(Text.getText("levelUnOpen"), 1, true);
                    return;
                }

                BattleUIMgr.GotoEliteMap();
                break;
            case 10:
                if (!PlayerModule.isModuleUnlock(3004))
                {
                    PlayerModule.unlockTip(3004);
                    return;
                }

                UIManager.inst.openView<AddScriptForHeroUI>(new object[] { HeroUIType.Skill });

                break;
            case 11:
                if (!PlayerModule.isModuleUnlock(1008))
                {
                    PlayerModule.unlockTip(1008);
                    return;
                }

                UIManager.inst.openView<AstralSpecialData>(new object[] { });

                break;
            case 12:
                int guildId = Player.getPlayBaseInfo().guildId;

                // The unlock check comes first, so a locked module shows its tip whatever the
                // guild id is.
                if (!PlayerModule.isModuleUnlock(2001))
                {
                    PlayerModule.unlockTip(2001);
                }
                else if (guildId == 0)
                {
                    UIManager.inst.openView<AddScriptForGetGuildUI>(new object[] { });
                }
                else    //如果已加入公会
                {
                    UIManager.inst.openView<MyGuildUI>(new object[] { });
                }

                break;
            case 13: //龙牙要塞
                // Cases 13 to 15 invert the usual test: they open the view and return when
                // unlocked, and reach the unlock tip only when locked.
                if (PlayerModule.isModuleUnlock(1003))
                {
                    UIManager.inst.openView<DungeonUIManager>(new object[] { });  
                    return;
                }

                PlayerModule.unlockTip(1003);

                break;
            case 14: //深渊
                if (PlayerModule.isModuleUnlock(1004))
                {
                    UIManager.inst.openView<AofUIManager>(new object[] { });
                    return;
                }

                PlayerModule.unlockTip(1004);
                
                break;
            case 15://英雄战
                if (PlayerModule.isModuleUnlock(1005))
                {
                    UIManager.inst.openView<HeroTrialUIManager>(new object[] { });
                    return;
                }

                PlayerModule.unlockTip(1005);
                
                break;
            case 16://争霸战
                if (!PlayerModule.isModuleUnlock(1006))
                {
                    PlayerModule.unlockTip(1006);
                    return;
                }

                UIManager.inst.openView<PlunderUIManager>(new object[] { });
                break;
            case 17: //守卫神庙
                // This case only shows a fixed tip and never navigates.
                UIManager.inst.getView<CommonTipView>().newTip("未开放",null, new Vector3(0, 0, 0), 1, true);
                break;
            case 18:
            case 19:
                UIManager.inst.openView<AddScriptForHeroUI>(new object[] { HeroUIType.Hero });
                break;
            default:
                break;
        }
    }

    public static void GoSummon()
    {
        // Each step stops silently if the city manager, the summon building or its CityEvent is
        // missing, so the click then does nothing.
        if (CityManager.Instance != null)
        {
            BuildingInfo buildingInfo = CityManager.Instance.getBuildingInfo(BuildingEnum.Summon);

            if (buildingInfo != null)
            {
                CityEvent cityEvent = buildingInfo.obj.GetComponent<CityEvent>();
                if (cityEvent != null)
                {
                    cityEvent.clickBuildingUI();
                }
            }
        }
    }
}
