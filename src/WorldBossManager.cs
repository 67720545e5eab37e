using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// The player's world boss: its level and the attributes of its parts for today's fight.
/// </summary>
public class WorldBossManager
{
	public int worldBossLevel = 1;
	private Dictionary<WorldBossPart, WorldBossPartInfo> parts = new Dictionary<WorldBossPart, WorldBossPartInfo>();
	private Dictionary<WorldBossPart, WorldBossPartKillInfo> killInfos = new Dictionary<WorldBossPart, WorldBossPartKillInfo>();
	private bool worldBossDead;

	/// <summary>The diamonds the next revive of the team costs.</summary>
	public int reviveCost = 10;

	/// <summary>The team was revived (the server took the price).</summary>
	public event Action ReviveListener;
	/// <summary>Today's boss fight is over; a part of the boss was killed.</summary>
	public event Action WorldBossEndListener;
	public event Action BossKillListener;

	public bool getWorldBossDead()
	{
		return worldBossDead;
	}

	/// <summary>Who killed that part, or null while it lives.</summary>
	public WorldBossPartKillInfo getWorldBossPartKillInfo(WorldBossPart part)
	{
		WorldBossPartKillInfo info;
		killInfos.TryGetValue(part, out info);
		return info;
	}

	/// <summary>Revives the team for diamonds; the server sets the next revive's price.</summary>
	public void tryReviveReq()
	{
		NetworkMsg.worldBossRevive(delegate (object resp, int errCode)
		{
			if (errCode != 0)
			{
				Log.error("net", "tryReviveReq(), failed,errCode: " + errCode);
				return;
			}
			WBReviveResp info = (WBReviveResp)resp;
			Player.costOperateProto(info.cost);
			reviveCost = info.nextCost;
			if (ReviveListener != null)
				ReviveListener();
		});
	}

	/// <summary>The part's info, or null when the server gave none.</summary>
	public WorldBossPartInfo getWorldBossPartInfo(WorldBossPart part)
	{
		WorldBossPartInfo info;
		parts.TryGetValue(part, out info);
		return info;
	}
}
