/*
 * Plain data holders for the friend list: FriendInfo carries one friend's display details and
 * stamina-gift flags plus a list of FriendHeroData, FriendHeroData copies hero fields from a
 * Protocol.HeroDataProto, and FriendAcceptInviate pairs an id with a FriendAcceptEnum value.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;

/// <summary>
/// 好友显示信息
/// </summary>
public class FriendInfo
{
    public int id;                      //id
    public string name;                 //玩家名字
    public int headIcon;                //玩家头像
    public int fightPower;              //战力
    public long lastOnlineTime;         //最后在线时间
    public string guildName;            //公会名称
    public int vipLevel;                //VIP
    public bool send;                   //是否允许玩家给自己赠送体力 [true 可以 | false 不可以]
    public bool sendAck;                //是否已给玩家赠送体力 [true 已赠送 | false 可赠送]
    public bool receive;                //是否允许赠送体力给玩家 [true 可以 | false 不可以]
    public bool receiveAck;             //是否已可领取玩家的体力 [true 可以 | false 否]
    public FriendReceiveDonateEnum isReceiveDonate; //是否领取友情点
    public FriendStatusEnum status;     //好友在线状态 [0 不在线 | 1 在线 | 2 出征]
    public int teamLevel;               //队伍等级
    public int rankWinCount;            //战场连胜最高
    public int heroCount;               //英雄数量
    public List<FriendHeroData> friendHeroDataList; //英雄列表
    public int pvpRank;                 //战场名次

    /// <summary>
    /// Leaves friendHeroDataList null; only the full constructor creates an empty list, so code
    /// using this one must assign it before adding heroes.
    /// </summary>
    public FriendInfo()
    {
    }

    /// <summary>
    /// The m_battle argument fills fightPower, and isReceiveDonate is not set here, so it keeps its
    /// enum default.
    /// </summary>
    public FriendInfo(int m_id, string m_name, int m_headIcon, int m_battle, long m_lastOnlineTime, bool m_send, bool m_sendAck,
        bool m_receive, bool m_receiveAck, int m_pvpRank, FriendStatusEnum m_status, int m_teamLevel, int m_rankWinCount, int m_heroCount,
        string m_guildName, int m_vipLv)
    {
        id = m_id;
        name = m_name;
        headIcon = m_headIcon;
        fightPower = m_battle;
        lastOnlineTime = m_lastOnlineTime;
        // The send pair is filled from the m_receive arguments and the receive pair from the
        // m_send arguments, e.g. m_receive=true, m_send=false gives send=true, receive=false.
        send = m_receive;
        sendAck = m_receiveAck;
        receive = m_send;
        receiveAck = m_sendAck;
        pvpRank = m_pvpRank;
        status = m_status;
        teamLevel = m_teamLevel;
        rankWinCount = m_rankWinCount;
        heroCount = m_heroCount;
        guildName = m_guildName;
        vipLevel = m_vipLv;
        friendHeroDataList = new List<FriendHeroData>();
    }
    
}

/// <summary>
/// 好友英雄信息
/// </summary>
public class FriendHeroData
{
    public int jobId;           //职业id
    public int level;           //等级
    public int exp;             //经验值
    public int evolve;          //进化阶段
    public int skillPoints;     //技能点数

    public FriendHeroData()
    { }

    /// <summary>
    /// Copies four fields from the proto; skillPoints is not read and stays 0.
    /// </summary>
    public FriendHeroData(Protocol.HeroDataProto data)
    {
        jobId = data.jobId;
        level = data.level;
        exp = data.exp;
        evolve = data.evolve;
    }
}

public class FriendAcceptInviate
{
    public int id;
    public FriendAcceptEnum accept;

    public FriendAcceptInviate()
    { }
}
