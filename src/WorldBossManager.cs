using System;
using System.Collections.Generic;
using Protocol;

/// <summary>
/// The player's world boss: today's boss as the server has it (the level it is fought in, its
/// level, its parts' attributes and health, who killed which part), the fight's start, the
/// damage sent, the revive, and the server's pushes of a part's and the boss's death.
/// </summary>
public class WorldBossManager
{
	public int worldBossLevel = 1;
	/// <summary>The level today's boss is fought in.</summary>
	public int worldBossLevelId;
	private Dictionary<WorldBossPart, WorldBossPartInfo> parts = new Dictionary<WorldBossPart, WorldBossPartInfo>();
	private Dictionary<WorldBossPart, WorldBossPartKillInfo> killInfos = new Dictionary<WorldBossPart, WorldBossPartKillInfo>();
	private bool worldBossDead;
	// The damage dealt to each part that is still to go to the server, and whether a send waits
	// for its answer.
	private Dictionary<WorldBossPart, int> damageToSend = new Dictionary<WorldBossPart, int>();
	private bool sending;

	/// <summary>The diamonds the next revive of the team costs.</summary>
	public int reviveCost = 10;

	/// <summary>The team was revived (the server took the price).</summary>
	public event Action ReviveListener;
	/// <summary>Today's boss fight is over; a part of the boss was killed.</summary>
	public event Action WorldBossEndListener;
	public event Action BossKillListener;
	/// <summary>The server told the parts' health, every player's damage taken.</summary>
	public event Action PartHealthListener;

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

	/// <summary>The server's pushes: a part of the boss killed (2004), the boss killed (2005).</summary>
	public void registerWorldBossPost()
	{
		NetworkMsg.registerServerInformHandler(MessageCommand.WBPostKilledCommand, delegate (object packet)
		{
			foreach (BossPartKillInfo kill in ((KilledPost)packet).bossPartKillInfo)
			{
				Log.trace("net", "world boss part " + (WorldBossPart)kill.part + " killed by " + kill.playerName);
				killInfos[(WorldBossPart)kill.part] = new WorldBossPartKillInfo();
			}
			if (BossKillListener != null)
				BossKillListener();
		});
		NetworkMsg.registerServerInformHandler(MessageCommand.WBPostEndCommand, delegate (object packet)
		{
			Log.trace("net", "world boss killed by " + ((WBPostEndResp)packet).killerName);
			worldBossDead = true;
			if (WorldBossEndListener != null)
				WorldBossEndListener();
		});
	}

	/// <summary>
	/// Today's fight: the boss's info from the server, then the start; on the server's yes the
	/// boss's level is played. Once the boss is dead the server refuses, and the player is told
	/// the fight is not open.
	/// </summary>
	public void tryStartFight()
	{
		NetworkMsg.worldBossInfo(delegate (object resp, int errCode)
		{
			if (errCode != Errors.OK)
			{
				Log.error("net", "tryStartFight(), info failed, errCode: " + errCode);
				return;
			}
			WBGetInfoResp info = (WBGetInfoResp)resp;
			worldBossLevelId = info.levelId;
			worldBossLevel = info.bossLevel;
			reviveCost = info.reviveCost;
			parts.Clear();
			killInfos.Clear();
			readParts(info.parts);
			foreach (WorldBossPartInfo part in parts.Values)
			{
				if (part.health <= 0)
					killInfos[part.part] = new WorldBossPartKillInfo();
			}
			worldBossDead = getWorldBossPartKillInfo(WorldBossPart.BODY) != null;
			NetworkMsg.worldBossStart(delegate (object startResp, int startErr)
			{
				if (startErr != Errors.OK)
					UIManager.inst.getView<CommonTipView>().newTip(Text.getText("commonUnOpened"), 1.0f, true);
				else
					PlayerGame.startLevel(worldBossLevelId, null);
			});
		});
	}

	private void readParts(List<BossPartInfo> protos)
	{
		foreach (BossPartInfo proto in protos)
		{
			WorldBossPart part = (WorldBossPart)proto.part;
			WorldBossPartInfo info = getWorldBossPartInfo(part);
			if (info == null)
			{
				info = new WorldBossPartInfo();
				info.part = part;
				parts[part] = info;
			}
			info.health = proto.health;
			if (proto.attribs.Count > 0)
				info.attribs = new List<float>(proto.attribs);
		}
	}

	/// <summary>
	/// Sends the damage the team dealt to a part; what is dealt while a send waits for its answer
	/// goes with the next one. Each answer brings the parts' health.
	/// </summary>
	public void sendDamage(WorldBossPart part, int damage)
	{
		int sum;
		damageToSend.TryGetValue(part, out sum);
		damageToSend[part] = sum + damage;
		if (!sending)
			flushDamage();
	}

	private void flushDamage()
	{
		if (damageToSend.Count == 0)
			return;
		WBSendDamageReq req = new WBSendDamageReq();
		foreach (KeyValuePair<WorldBossPart, int> damage in damageToSend)
		{
			DamageInfo proto = new DamageInfo();
			proto.part = (int)damage.Key;
			proto.damage = damage.Value;
			req.damages.Add(proto);
		}
		damageToSend.Clear();
		sending = true;
		NetworkMsg.worldBossDamage(req, delegate (object resp, int errCode)
		{
			sending = false;
			if (errCode == Errors.OK)
			{
				readParts(((WBSendDamageResp)resp).parts);
				if (PartHealthListener != null)
					PartHealthListener();
			}
			flushDamage();
		});
	}

	/// <summary>Revives the team for diamonds; the server sets the next revive's price.</summary>
	public void tryReviveReq()
	{
		NetworkMsg.worldBossRevive(delegate (object resp, int errCode)
		{
			if (errCode != Errors.OK)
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
