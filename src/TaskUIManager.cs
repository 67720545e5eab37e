using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The task list: its rows (TaskControl each) and the row whose reward is being claimed.
/// </summary>
public class TaskUIManager : UIViewBase
{
    public List<GameObject> currentTasks = new List<GameObject>();
    public int taskCompCurObjIndex = -1;
    public TaskManager taskManager;

    void Awake()
    {
        taskManager = Player.getTaskManager();
    }
}
