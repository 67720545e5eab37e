/*
 * Keeps the player's task state in step with the server and with the red-dot hints. Task
 * definitions come from TaskDataManager's grouped dictionary, and the TaskInfo objects in it are
 * the ones written to and filed into the achievement, daily and online-time collections, so state
 * and step live on those shared instances. The constructor runs Init, getTaskData sets up red dots
 * and the push handler, tryGetTaskData fills everything through setTaskData, and later pushes and
 * reward replies merge single entries through AddOneNewTask. Point chests use taskPoints and the
 * flags in TaskGiftConfig.TaskGiftList.
 */
using System;
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using xclient;


// 任务系统管理类
public class TaskManager
{

    public delegate void TaskDataChangedListener();    // 任务状态更改的监听事件
    /// <summary>
    /// Receives the task id and group id that were passed to tryGetTaskReward.
    /// </summary>
    public delegate void TaskAwardListener(int taskId,int groupId);  // 任务奖励领取监听
    /// <summary>
    /// Becomes true only after a successful tryGetTaskData reply has been applied; nothing here
    /// resets it.
    /// </summary>
    public bool bGetInitData = false;  // 获取初始化数据；
    /// <summary>
    /// Same dictionary object as taskDataManager.taskDictionaries, assigned in Init; every lookup
    /// by id and the online-task scan read it.
    /// </summary>
    public Dictionary<int, List<TaskInfo>> taskDictionaries; // 任务数量
    public TaskDataManager taskDataManager = new TaskDataManager();  // 任务数i据管理类
    /// <summary>
    /// Player level read just before reward loot is applied, in both reward handlers, so it holds
    /// the level from before any level-up in that reply.
    /// </summary>
    public int playerLevelPre;
    /// <summary>
    /// 任务数据 分开， 
    ///  achievement储存的数据 按照任务groudpid储存 
    /// </summary>
    public Dictionary<int, List<TaskInfo>> taskShowAchievement =
                                           new Dictionary<int, List<TaskInfo>>();
    /// <summary>
    /// daily储存的数据 按照任务groudpid储存
    /// </summary>
    public Dictionary<int, List<TaskInfo>> taskShowDaily =
                                           new Dictionary<int, List<TaskInfo>>();
    /// <summary>
    /// Cleared and refilled from the loot of each successful task reward reply.
    /// </summary>
    public List<TaskAward> curTaskRewardsLists = new List<TaskAward>();    //点击获取的任务奖励

    /// <summary>
    /// Config tasks of Common completion type with condx 1; daily entries for their groups update
    /// these objects instead of going into taskShowDaily.
    /// </summary>
    public List<TaskInfo> onlineTasks = new List<TaskInfo>();

    /// <summary>
    /// Cleared and refilled from the loot of each successful point-chest reply.
    /// </summary>
    public List<TaskAward> awardList = new List<TaskAward>();

    /// <summary>
    /// Overwritten by setTaskPointFlag and raised by Point drops in tryGetTaskReward; compared with
    /// each chest score in getTaskPointState.
    /// </summary>
    public int taskPoints;

    /// <summary>
    /// A plain delegate field, not an event, so assigning it replaces any earlier listener; called
    /// after tryGetTaskData applies its reply.
    /// </summary>
    public TaskDataChangedListener taskChangedListener;           // 任务数据获取成功的监听
    public event TaskDataChangedListener taskUpdateListener;    // 任务状态更改的监听事件
    public event TaskAwardListener taskRewardListener;			// 任务奖励领取监听

    public event TaskDataChangedListener taskRewardPointListener;
    public event TaskDataChangedListener taskPointFlagListener;

    public bool bGetTaskPointInitData = false;

    /// <summary>
    /// Red dots 100, 101 and 102 are created once each by registerBaseRedDot.
    /// </summary>
    public BaseRedDot Quest = null;

    public BaseRedDot QuestAchievement = null;

    public BaseRedDot QuestDaily = null;


    public TaskManager()
    {
        Init();
    }

    /// <summary>
    /// Order matters: taskDataManager must be initialised before its dictionary is taken, and
    /// onlineTasks is built from that dictionary.
    /// </summary>
    public void Init()
    {
        taskDataManager.Init();

        taskDictionaries = taskDataManager.taskDictionaries;

       onlineTasks= getOnlineTasks();//得到在线时长
      
    }
    /// <summary>
    ///  获取任务数据调用
    /// </summary>
    public void getTaskData()
    {
        // Red dots are created only if still null, but each call registers the push handler again
        // through TaskDataUpdate.
        registerBaseRedDot();
        TaskDataUpdate();
    }

    
    
    /// <summary>
    /// Scans every config group and collects tasks whose completion type is Common and condx is 1,
    /// setting each one's state to 0 on the shared config object, so a later call resets the state
    /// of those tasks.
    /// </summary>
    public List<TaskInfo> getOnlineTasks()
    {
        List<TaskInfo> taskInfos = new List<TaskInfo>();

        foreach(KeyValuePair<int,List<TaskInfo>> kv in taskDictionaries)
        {
            foreach (TaskInfo ts in kv.Value)
            {
                if(ts.taskCompleteType == TaskCompleteType.Common && ts.condx == 1)
                {
                    ts.state = 0;
                    taskInfos.Add(ts);
                }
            }
        }

        return taskInfos;
    }

    /// <summary>
    /// Returns the index in onlineTasks of the first task that is Unfinish or CanDraw, or -1 when
    /// the list is empty or no task is in either state. Example: states other, CanDraw, Unfinish
    /// give 1.
    /// </summary>
    public int getOnLineNum()
    {
        for (int i = 0; i < onlineTasks.Count; i++)
        {
           
            if (onlineTasks[i].state == (byte)TaskState.Unfinish)
            {
                return i;
            }
            else if (onlineTasks[i].state == (byte)TaskState.CanDraw)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Daily takes precedence: starts at DAYTASK, switches to TEAMTASK if any achievement task is
    /// CanDraw, then back to DAYTASK if any daily task is CanDraw. So TEAMTASK is returned only
    /// when an achievement can be drawn and no daily task can; online-time tasks are not examined.
    /// </summary>
    public TaskType getTaskType()
    {
        TaskType taskType = TaskType.DAYTASK;

        foreach (KeyValuePair<int, List<TaskInfo>> kv in taskShowAchievement)
        {

            foreach (TaskInfo info in kv.Value)
            {
                if (info.state == (byte)TaskState.CanDraw)
                {
                    taskType = TaskType.TEAMTASK;
                }
            }
        }

        foreach(KeyValuePair<int,List<TaskInfo>> kv in taskShowDaily)
        {
            
            foreach (TaskInfo info in kv.Value)
            {
                if (info.state == (byte)TaskState.CanDraw)
                {
                    taskType = TaskType.DAYTASK;
                }
            }
        }

        return taskType;
    }

    /// <summary>
    /// 主动获取任务数据
    /// </summary>
    /// <returns>返回是否成功</returns>
    public bool tryGetTaskData()
    {
        Log.trace("net", "TaskManager.tryGetTaskData()");
        // Runs when the reply arrives; on a network error nothing is changed and bGetInitData
        // keeps its value.
        NetworkSession.NetworkMsgHandler handler = delegate (object taskDataRsp, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetTaskData()failed,errCode: " + errCode);
                return;
            }
            setTaskData((GetTaskDataResp)taskDataRsp);
            // 将成功获取的消息推送出去
            if (taskChangedListener != null)
            {
                taskChangedListener();
            }
           
            // Set after the listener call, so on the first load a listener reading bGetInitData
            // still sees false.
            bGetInitData = true;

        };

        // With test task data switched on no request is sent, the handler never runs, and the
        // method still returns true.
        if (TestData.isTestData_task)
        {

        }
        else
        {
            NetworkMsg.getTaskData(handler);
        }

        return true;
    }

	/// <summary>
	/// Rebuilds both display maps from a full reply. Achievement entries are filed by groupId in
	/// reply order without sorting. Ids missing from the config are skipped, so a new group key is
	/// only added once a lookup succeeds.
	/// </summary>
	public void setTaskData(GetTaskDataResp resp)
	{
		if (resp.result != 0)
		{
			Log.error("net", "tryGetTaskReward()failed,  Error： this task is not completed or inexistent");
			return;
		}
		Debug.Log("GetTaskDataResp:  " + resp.dailyTaskData.Count + "  " + resp.achievementTaskData.Count);
		// Both maps are cleared before refill, so entries absent from the reply disappear from
		// display.
		if (taskShowAchievement != null && taskShowAchievement.Count > 0)
		{
			taskShowAchievement.Clear();
		}
		if (resp.achievementTaskData != null && resp.achievementTaskData.Count > 0)
		{
			foreach (TaskDataProto current in resp.achievementTaskData)
			{
                if (taskShowAchievement.ContainsKey(current.groupId))
                {
                    TaskInfo newinfo = GetTaskInfoById(current.id);

                    if (newinfo != null)
                    {
                        newinfo.state = current.status;
                        newinfo.step = current.step;
                        taskShowAchievement[current.groupId].Add(newinfo);
                    }
                   
                }
                else
                {
                    List<TaskInfo> taskInfos = new List<TaskInfo>();
                    TaskInfo newinfo = GetTaskInfoById(current.id);
                    if (newinfo != null)
                    {
                        newinfo.state = current.status;
                        newinfo.step = current.step;
                        taskInfos.Add(newinfo);
                        taskShowAchievement.Add(current.groupId, taskInfos);
                    }

                }
            }
		}
		if (taskShowDaily != null && taskShowDaily.Count > 0)
		{
			taskShowDaily.Clear();
		}
		// With no daily data the daily map stays empty and onlineTasks keeps its earlier states.
		if (resp.dailyTaskData == null || resp.dailyTaskData.Count <= 0)
		{
			return;
		}
		foreach (TaskDataProto current in resp.dailyTaskData)
        {
            // onlineTasks is rebuilt from the config only when empty, which also resets those
            // tasks' state to 0 before the reply is applied.
            if (onlineTasks.Count == 0)
            {
                onlineTasks = getOnlineTasks();
            }

            bool isDeal = false;
            // Every online task in the same group takes the reply's status and step, and the entry
            // is then kept out of taskShowDaily.
            foreach (TaskInfo ts in onlineTasks)
			{
				if (ts.groupId == current.groupId)
				{
					ts.state = current.status;
					ts.step = current.step;
					isDeal = true;
				}
			}
			if (isDeal)
			{
				continue;
			}
			if (taskShowDaily.ContainsKey(current.groupId))
			{
				TaskInfo newinfo = GetTaskInfoById(current.id);
				if (newinfo != null)
				{
					newinfo.state = current.status;
					newinfo.step = current.step;
					taskShowDaily[current.groupId].Add(newinfo);
				}
				continue;
			}
			List<TaskInfo> taskInfos = new List<TaskInfo>();
			TaskInfo newinfo2 = GetTaskInfoById(current.id);
			if (newinfo2 != null)
			{
				newinfo2.state = current.status;
				newinfo2.step = current.step;
				taskInfos.Add(newinfo2);
				taskShowDaily.Add(current.groupId, taskInfos);
			}
		}
	}

    /// <summary>
    /// 推送过来的信息更新任务状态 更新成功调用前进方法
    /// </summary>
    /// <returns>返回是否成功</returns>
    public bool TaskDataUpdate()
    {
        // Each push merges its tasks one by one through AddOneNewTask, then taskUpdateListener
        // fires even when the push carried no tasks; the method always returns true.
        NetworkMsg.registerServerInformHandler(MessageCommand.NotifyUpdateTasksCommand, delegate (object taskData)
        {
            TaskDataUpdateInform inform = taskData as TaskDataUpdateInform;
            if (inform.taskDatas != null)
            {
                foreach (TaskDataProto current in inform.taskDatas)
                {
                    AddOneNewTask(current);
                }
            }
            if (taskUpdateListener != null)
            {
                taskUpdateListener();
            }

        });
        return true;
    }

    /// <summary>
    /// 主动获取任务奖
    /// </summary>
    /// <param name="taskId">领取任务ID</param>
    /// <returns>返回是否领取成功</returns>
	public bool tryGetTaskReward(int taskId, int gruopId)
	{
		// The reply is applied in order: level snapshot, loot into the player and
		// curTaskRewardsLists, bag operations, level-up data, then the returned task states, and
		// only then taskRewardListener with the taskId and gruopId given to this method. The
		// claimed task itself is not removed here; RemoveTask does that separately.
		NetworkSession.NetworkMsgHandler taskAwardListener = delegate(object taskAwardRsp, int errCode)
		{
			if (errCode != Errors.OK)
			{
				Log.error("net", "tryGetTaskReward()failed,errCode: " + errCode);
			}
			else
			{
				GetTaskAwardResp resp = (GetTaskAwardResp)taskAwardRsp;
				if (resp.result != 0)
				{
					Log.error("net", "tryGetTaskReward()failed,  Error： this task is not completed or inexistent");
				}
				else
				{
                    playerLevelPre = 0;
                    PlayerBaseInfo baseInfo = Player.getPlayBaseInfo();
                    playerLevelPre = baseInfo.lv;
					curTaskRewardsLists.Clear();
					foreach (ItemDropProto item in resp.rewardLoot.lootItems)
					{
						Player.dropOperateProto(item);
						TaskAward taskAward = new TaskAward();
						taskAward.type = item.dropType;
						taskAward.itemId = item.subType;
						taskAward.count = item.count;
						curTaskRewardsLists.Add(taskAward);
						// Point drops also add to the local taskPoints, so chest hint counts can
						// change without a new flag request.
						if (item.dropType == (int)RewardTypes.Point)
						{
							taskPoints += item.count;
						}
					}
					foreach (BagOperateProto operate in resp.rewardLoot.bagOperate)
					{
						Player.bagOperateProto(operate);
					}
					Player.vipLevelupInfoProto(resp.rewardLoot.playerLevelUp);


                    // 更新玩家任务信息 
                    if (resp.taskDatas != null)
                    {
                        foreach (TaskDataProto current in resp.taskDatas)
                        {
                            AddOneNewTask(current);
                        }
                    }

                    // 将成功获取的消息推送出去
                 

                    if (taskRewardListener != null)
                    {
                        taskRewardListener(taskId, gruopId);
                    }
				}
			}
		};
		// As in tryGetTaskData, test task data means no request, no handler call and still a true
		// result.
		if (TestData.isTestData_task)
		{
		}
		else
		{
			NetworkMsg.getTaskReward(taskId, taskAwardListener);
		}
		return true;
	}

    /// <summary>
    /// 删除任务列表 任务更新
    /// </summary>
    /// <param name="taskId"></param>
    /// <param name="taskType"></param>
    /// <returns></returns>
    public bool RemoveTask(int taskId,int groupId,TaskType taskType)
    {
        // Returns true only when removing the task empties its group and the group key is deleted;
        // a removal that leaves other tasks in the group, an unknown group or a type other than
        // TEAMTASK or DAYTASK returns false. TEAMTASK maps to taskShowAchievement and DAYTASK to
        // taskShowDaily.
        if(taskType == TaskType.TEAMTASK)
        {
            if (taskShowAchievement.ContainsKey(groupId))
            {
                for(int i = 0; i < taskShowAchievement[groupId].Count; i++)
                {
                    if (taskShowAchievement[groupId][i].id == taskId)
                    {
                        taskShowAchievement[groupId].Remove(taskShowAchievement[groupId][i]);

                        if (taskShowAchievement[groupId].Count == 0)
                        {
                            taskShowAchievement.Remove(groupId);
                            return true;
                        }
                    }
                }
               
            }
        }
        else if(taskType == TaskType.DAYTASK)
        {
            if (taskShowDaily.ContainsKey(groupId))
            {
                for (int i = 0; i < taskShowDaily[groupId].Count; i++)
                {
                    if (taskShowDaily[groupId][i].id == taskId)
                    {
                        taskShowDaily[groupId].Remove(taskShowDaily[groupId][i]);

                        if(taskShowDaily[groupId].Count == 0)
                        {
                            taskShowDaily.Remove(groupId);
                            return true;
                        }
                    }
                }

               
            }
        }  

        return false;
    }

    /// <summary>
    /// 初始化玩家自己的TaskInfo
    /// </summary>
    // 数据结构
    //  类型 TaskType ：/    key的ID / 
    //key = groupID  dictionary中key ：任务组ID   value ：
    // List<TaskInfo>：groupID相同的 TaskInfo ：id 任务sort顺序
    /// <param name="task"></param>
    public void AddOneNewTask(TaskDataProto task)
    {
        // typeId 1 goes to taskShowAchievement and typeId 2 to online-time or daily tasks; any
        // other typeId is ignored. A task already in its group is updated in place; otherwise the
        // config object is fetched, given status and step, appended and the group re-sorted, or a
        // new one-item group is created. Ids missing from the config are dropped.
        if (task.typeId == 1)
        {
            if (taskShowAchievement.ContainsKey(task.groupId))
            {

                for(int i = 0; i < taskShowAchievement[task.groupId].Count; i++)
                {
                    if (taskShowAchievement[task.groupId][i].id == task.id)
                    {
                        taskShowAchievement[task.groupId][i].state = task.status;
                        taskShowAchievement[task.groupId][i].step = task.step;
                        return;
                    }
                }

                TaskInfo daTaskInfo = GetTaskInfoById(task.id);
                if (daTaskInfo == null)
                {
                    return;
                }

                daTaskInfo.state = task.status;
                daTaskInfo.step = task.step;
                taskShowAchievement[task.groupId].Add(daTaskInfo);               
                // Sorted by ascending id only here, not in setTaskData, so a group filled by a
                // full reply keeps server order until an entry is added to it. Example: ids 3, 1
                // plus new 2 become 1, 2, 3.
                taskShowAchievement[task.groupId].Sort(delegate (TaskInfo t1, TaskInfo t2)
                {
                    return t1.id - t2.id;
                });
            }
            else
            {

                List<TaskInfo> taskInfos = new List<TaskInfo>();
                TaskInfo daTaskInfo = GetTaskInfoById(task.id);
                if (daTaskInfo == null)
                {
                    return;
                }
                daTaskInfo.state = task.status;
                daTaskInfo.step = task.step;
                taskInfos.Add(daTaskInfo);
                taskShowAchievement.Add(task.groupId, taskInfos);
            }

        }
        else if(task.typeId == 2)
        {
            // Online-time tasks are kept in onlineTasks, as in setTaskData, not in the daily list.
            List<TaskInfo> online = onlineTasks.FindAll(ts => ts.groupId == task.groupId);
            foreach (TaskInfo ts in online)
            {
                ts.state = task.status;
                ts.step = task.step;
            }
            // Any match in onlineTasks ends handling, since matching is by group alone and the
            // task id is not compared.
            if (online.Count > 0)
                return;
            if (taskShowDaily.ContainsKey(task.groupId))
            {
                for (int i = 0; i < taskShowDaily[task.groupId].Count; i++)
                {
                    if (taskShowDaily[task.groupId][i].id == task.id)
                    {
                        taskShowDaily[task.groupId][i].state = task.status;
                        taskShowDaily[task.groupId][i].step = task.step;
                        return;
                    }
                }
                TaskInfo daTaskInfo = GetTaskInfoById(task.id);
                if (daTaskInfo == null)
                {
                    return;
                }
                daTaskInfo.state = task.status;
                daTaskInfo.step = task.step;
                taskShowDaily[task.groupId].Add(daTaskInfo);
                taskShowDaily[task.groupId].Sort(delegate (TaskInfo t1, TaskInfo t2)
                {
                    return t1.id - t2.id;
                });
            }
            else
            {
                List<TaskInfo> taskInfos = new List<TaskInfo>();
                TaskInfo daTaskInfo = GetTaskInfoById(task.id);
                if (daTaskInfo == null)
                {
                    return;
                }
                daTaskInfo.state = task.status;
                daTaskInfo.step = task.step;
                taskInfos.Add(daTaskInfo);
                taskShowDaily.Add(task.groupId, taskInfos);
            }
        }
        
    }

    /// <summary>
    /// Linear search over every config group; returns the first TaskInfo with that id, or null. The
    /// returned object is the shared config instance, so setting its state or step changes it
    /// wherever it is referenced.
    /// </summary>
    public TaskInfo GetTaskInfoById(int taskId)
    {
        foreach (List<TaskInfo> group in taskDictionaries.Values)
        {
            foreach (TaskInfo info in group)
            {
                if (taskId == info.id)
                {
                    return info;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 领取宝箱
    /// </summary>
    /// <returns></returns>
    public bool tryGetTaskPointReward(int index)
    {
        Log.trace("net", "tryGetTaskPointReward(), type: tryGetTaskPointReward");
        // On success the loot is applied to the player and listed in awardList, bag operations
        // run, the chest flag is set, then taskRewardPointListener fires; on either error check
        // nothing changes, including awardList.
        NetworkSession.NetworkMsgHandler handler = delegate (object data, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetTaskPointReward(), failed,errCode: " + errCode);
                return;
            }
            GetTaskPointsRewardResp rsp = (GetTaskPointsRewardResp)data;
            if (rsp.result != 0)
            {
                Log.error("net", "tryGetTaskPointReward(), failed,errCode: " + rsp.result);
                return;
            }

            awardList.Clear();
            playerLevelPre = 0;
            PlayerBaseInfo baseInfo = Player.getPlayBaseInfo();
            playerLevelPre = baseInfo.lv;
            foreach (ItemDropProto loot in rsp.rewardLoot.lootItems)
            {
                Player.dropOperateProto(loot);

                TaskAward taskAward = new TaskAward();

                taskAward.type = loot.dropType;
                taskAward.itemId = loot.subType;
                taskAward.count = loot.count;

                awardList.Add(taskAward);
            }

            foreach (BagOperateProto bag in rsp.rewardLoot.bagOperate)
            {
                Player.bagOperateProto(bag);
            }

            // index is 1-based here: index 1 marks the first chest. taskPoints is not changed by
            // this reply.
            TaskGiftConfig.TaskGiftList[index-1].flag = 1;

            if (taskRewardPointListener != null)
            {
                taskRewardPointListener();
            }

        };

        NetworkMsg.getTaskPointReward(index, handler);
       
        return true;
    }


    /// <summary>
    /// 主动获取宝箱状态
    /// </summary>
    /// <returns>返回是否成功</returns>
    public bool tryGetTaskPointFlag()
    {
        Log.trace("net", "tryGetTaskPointFlag(), type: tryGetTaskPointFlag");
        // Sent with no test-data check; on a successful reply setTaskPointFlag applies it before
        // taskPointFlagListener fires.
        NetworkSession.NetworkMsgHandler handler = delegate (object data, int errCode)
        {
            if (errCode != Errors.OK)
            {
                Log.error("net", "tryGetTaskPointFlag(), failed,errCode: " + errCode);
                return;
            }
            setTaskPointFlag((GetTaskPointsRewardFlagResp)data);
            // 将成功获取的消息推送出去
            if (taskPointFlagListener != null)
            {
                taskPointFlagListener();
            }


        };

        NetworkMsg.getTaskPointFlag(handler);

        return true;
    }

    /// <summary>
    /// On success overwrites taskPoints and copies flags by position into TaskGiftList; flags
    /// beyond the list length are ignored and chests beyond the flag count keep their old flag.
    /// bGetTaskPointInitData is set even when flags is empty. On a nonzero result nothing changes.
    /// </summary>
    public void setTaskPointFlag(GetTaskPointsRewardFlagResp resp)
    {
        if (resp.result != 0)
        {
            Log.error("net", "tryGetTaskPointFlag(), failed,errCode: " + resp.result);
        }
        else
        {            
            bGetTaskPointInitData = true;
            taskPoints = resp.taskPoints;
          
            for (int i = 0; i < resp.flags.Count; ++i)
            {
                if (TaskGiftConfig.TaskGiftList.Count > i)
                {
                    TaskGiftConfig.TaskGiftList[i].flag = resp.flags[i];
                }
            }

            
        }
    }

    /// <summary>
    /// Creates each red dot only while its field is null, so repeated calls keep the first
    /// instances. Each gets an initial count and a RefreshCount callback that recomputes it: 100
    /// sums achievement and daily hints, 101 counts achievements only, 102 daily hints only.
    /// </summary>
    private void registerBaseRedDot()
    {
     
        if (Quest == null)
        {
            Quest = BaseRedDot.create(100);
            Quest.UnreadCount = TaskAchievement()+ TaskDaily();
            Quest.RefreshCount = delegate ()
            {
                getAllTaskHint();
            };
        }

        if (QuestAchievement == null)
        {
            QuestAchievement = BaseRedDot.create(101);
            QuestAchievement.UnreadCount = TaskAchievement();
            QuestAchievement.RefreshCount = delegate ()
            {
                getTaskAchievement();
            };
        }

        if (QuestDaily == null)
        {
            QuestDaily = BaseRedDot.create(102);
            QuestDaily.UnreadCount = TaskDaily();
            QuestDaily.RefreshCount = delegate ()
            {
                getTaskDaily();
            };
        }
    }

    private void getAllTaskHint()
    {
        if (Quest!=null)
        {
            Quest.UnreadCount= TaskAchievement() + TaskDaily();
        }
    }

    private void getTaskAchievement()
    {
        if (QuestAchievement!=null)
        {
            QuestAchievement.UnreadCount =   TaskAchievement();
        }
    }

    /// <summary>
    /// Counts CanDraw tasks across all achievement groups; 0 whenever PlayerModule reports module
    /// 2004 locked.
    /// </summary>
    private int TaskAchievement()
    {
        int count = 0;
        if (!PlayerModule.isModuleUnlock(2004))
            return count;
        foreach (KeyValuePair<int, List<TaskInfo>> kv in taskShowAchievement)
        {
            foreach (TaskInfo info in kv.Value)
            {
                if (info.state == (byte)TaskState.CanDraw)
                {
                    count++;
                }
            }
        }
        return count;
    }

    private void getTaskDaily()
    {
        if (QuestDaily != null)
        {
            QuestDaily.UnreadCount = TaskDaily();
        }
    }

    /// <summary>
    /// Daily hint count is claimable daily tasks plus claimable chests. Online-time tasks sit in
    /// onlineTasks rather than taskShowDaily, so they add nothing here.
    /// </summary>
    private int TaskDaily()
    {
        return getTaskDailyCount() + getTaskPointState();
    }

    public int getTaskDailyCount()
    {
        int count = 0;
        if (!PlayerModule.isModuleUnlock(2004))
            return count;
        foreach (KeyValuePair<int, List<TaskInfo>> kv in taskShowDaily)
        {
            foreach (TaskInfo info in kv.Value)
            {
                if (info.state == (byte)TaskState.CanDraw)
                {
                    count++;
                }
            }
        }

        return count;
    }   

    /// <summary>
    /// Counts chests whose flag equals TaskPointFlagState.Unfinish and whose score taskPoints has
    /// reached. Example: taskPoints 60 with scores 30, 60, 90, all carrying that flag, gives 2.
    /// </summary>
    private int getTaskPointState()
    {
        int count = 0;
        if (!PlayerModule.isModuleUnlock(2004))
            return count;
        for (int i = 0; i < TaskGiftConfig.TaskGiftList.Count; i++)
        {
            if (TaskGiftConfig.TaskGiftList[i].flag == (byte)TaskPointFlagState.Unfinish && taskPoints >= TaskGiftConfig.TaskGiftList[i].score)
            {
                count += 1;
            }
        }

        return count;
    }
   

}
