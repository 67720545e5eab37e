using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The task list: its rows (TaskControl each: the daily tasks, then the achievements, by group)
/// and the row whose reward is being claimed.
/// </summary>
public class TaskUIManager : UIViewBase
{
    public List<GameObject> currentTasks = new List<GameObject>();
    public int taskCompCurObjIndex = -1;
    public TaskManager taskManager;

    void Awake()
    {
        taskManager = Player.getTaskManager();
        closeOn("CloseBtn");
    }

    public override IEnumerator OnViewOpen(params object[] paramList)
    {
        // A row sits four levels below the list, where TaskControl looks for it.
        GameObject grid = GoUtil.child(gameObject, "List/Scroll View/Grid");
        foreach (Dictionary<int, List<TaskInfo>> tasks in new[] { taskManager.taskShowDaily, taskManager.taskShowAchievement })
        {
            foreach (List<TaskInfo> group in tasks.Values)
            {
                foreach (TaskInfo info in group)
                {
                    GameObject row = GoUtil.addChild(grid, LoadMgr.getUiResourceByUiEnemAndUiName(ASSETBUNDLE_UI.Task, TextKey_UI.Task), "task" + info.id);
                    GoUtil.getComponent<UILabel>(row, "Name").text = info.name;
                    GoUtil.getComponent<UILabel>(row, "Desc").text = info.desc;
                    row.AddComponent<TaskControl>().curTaskInfo = info;
                    currentTasks.Add(row);
                }
            }
        }
        grid.GetComponent<UIGrid>().Reposition();
        return base.OnViewOpen(paramList);
    }
}
