/*
 * Keeps at most one leader marker alive through the static Instance. create tears down any
 * previous marker before building a new one, and each marker pairs an attached mark effect with a
 * LeaderScope ring that follows the leader.
 */
using UnityEngine;

public class LeaderMark
{
    public static  LeaderMark Instance = null;

    Effect markEffect = null;

	LeaderScope leaderScope = null;

	private LeaderMark()
	{}

    public LeaderMark(ICharacter leader,float radius)
    {
        markEffect = EffectUtil.createOnCharacter(leader, BodyPositionEnum.Self,SceneHelper.getLeaderMarkPrefab(), EffectAttachMode.Attach);

        markEffect.name = "leaderMark";
        leaderScope = LeaderScope.create(leader, radius);
    }

    /// <summary>
    /// Always passes radius 1, which LeaderScope turns into a scale of 10 on the ground axes.
    /// </summary>
    public static LeaderMark create(ICharacter leader)
    {
		if (Instance != null) 
			{
				Instance.destroy();
			Instance = null;
			}

        Instance = new LeaderMark(leader,1);

		return Instance;
    }

    public void destroy()
    {
        //移除指挥官光环
        if (markEffect != null)
        {
            markEffect.destroy();
            markEffect = null;
        }

		if(leaderScope != null)
		{
			leaderScope.destory();
			leaderScope = null;
		}
    }

    public static void destory()
    {
        if (Instance != null)
        {
            Instance.destroy();
        }
    }
}
