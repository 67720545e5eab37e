/*
 * Holds passive triggers and passes each event to every one in order; addTrigger gives each
 * trigger a back-reference so it can remove itself.
 */
using System.Collections.Generic;

#region 被动技能触发池(新)

public class PassiveTriggerPool
{
	private List<PassiveTrigger> pool = new List<PassiveTrigger>();
    private List<PassiveTrigger> removeList = new List<PassiveTrigger>();

    public void addTrigger(PassiveTrigger trigger)
	{
		pool.Add(trigger);
		trigger.myPool = this;
	}
	
	public void removeTrigger(PassiveTrigger trigger)
    {
        // While trigger is iterating, removal waits in removeList because changing pool
        // mid-foreach throws; finish still runs at once.
        if (block)
        {
            removeList.Add(trigger);
            trigger.finish();
            return;
        }
        if (pool.Contains(trigger))
		    pool.Remove(trigger);
        trigger.finish();
    }

    bool block;

    public void trigger(PassiveTriggerEvent ptEvent)
	{
        block = true;
        foreach (PassiveTrigger trigger in pool)
        {
			trigger.trigger(ptEvent, null);
		}
        block = false;
        foreach (PassiveTrigger trigger in removeList)
        {
            pool.Remove(trigger);
        }
        removeList.Clear();
	}
}
#endregion
